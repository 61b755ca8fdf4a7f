// Stand-in for the carousel plug-in's CarouselViewControl: a view that shows the items of
// ItemsSource one page at a time, each page made from ItemTemplate (or the template it selects)
// with its item as binding context. It shows the page at Position; the user's finger drags the
// pages through Drag. Nothing is drawn: it holds its orientation, spacing and page indicators.
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).ShowPage());

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), null,
                propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).ShowPage());

        public static readonly BindableProperty ShowIndicatorsProperty =
            BindableProperty.Create(nameof(ShowIndicators), typeof(bool), typeof(CarouselViewControl), false);

        public static readonly BindableProperty IndicatorsTintColorProperty =
            BindableProperty.Create(nameof(IndicatorsTintColor), typeof(Color), typeof(CarouselViewControl), Color.Default);

        public static readonly BindableProperty CurrentPageIndicatorTintColorProperty =
            BindableProperty.Create(nameof(CurrentPageIndicatorTintColor), typeof(Color), typeof(CarouselViewControl), Color.Default);

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((CarouselViewControl)bindable).ShowPage());

        public static readonly BindableProperty OrientationProperty =
            BindableProperty.Create(nameof(Orientation), typeof(CarouselViewOrientation), typeof(CarouselViewControl), CarouselViewOrientation.Horizontal);

        public static readonly BindableProperty InterPageSpacingProperty =
            BindableProperty.Create(nameof(InterPageSpacing), typeof(int), typeof(CarouselViewControl), 0);

        /// <summary>
        /// Raised as the pages move under the user's finger, with how far: a share of a page,
        /// negative toward the previous page; 0 once they settle.
        /// </summary>
        public event EventHandler<double> Scrolled;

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

        public bool ShowIndicators
        {
            get => (bool)GetValue(ShowIndicatorsProperty);
            set => SetValue(ShowIndicatorsProperty, value);
        }

        public Color IndicatorsTintColor
        {
            get => (Color)GetValue(IndicatorsTintColorProperty);
            set => SetValue(IndicatorsTintColorProperty, value);
        }

        public Color CurrentPageIndicatorTintColor
        {
            get => (Color)GetValue(CurrentPageIndicatorTintColorProperty);
            set => SetValue(CurrentPageIndicatorTintColorProperty, value);
        }

        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public CarouselViewOrientation Orientation
        {
            get => (CarouselViewOrientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        public int InterPageSpacing
        {
            get => (int)GetValue(InterPageSpacingProperty);
            set => SetValue(InterPageSpacingProperty, value);
        }

        /// <summary>
        /// The user's finger drags the pages by this share of a page (negative: back). A whole
        /// page or more moves to the next page that way, if there is one, and the pages settle;
        /// less leaves them on the way.
        /// </summary>
        public void Drag(double pages)
        {
            int count = ItemsSource?.Cast<object>().Count() ?? 0;
            int target = Position + Math.Sign(pages);
            if (Math.Abs(pages) < 1 || target < 0 || target >= count)
            {
                Scrolled?.Invoke(this, Math.Clamp(pages, -1, 1));
                return;
            }

            Position = target;
            Scrolled?.Invoke(this, 0);
        }

        /// <summary>
        /// Shows the page of the item at Position; none while there is no such item or no
        /// template.
        /// </summary>
        void ShowPage()
        {
            var item = ItemsSource?.Cast<object>().ElementAtOrDefault(Position);
            if (item == null || ItemTemplate == null)
            {
                Content = null;
                return;
            }

            var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
            var page = (View)template.CreateContent();
            page.BindingContext = item;
            Content = page;
        }
    }

    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }
}
