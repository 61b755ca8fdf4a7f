using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The app's carousel, built on the carousel plug-in's control. It also tells the item
    /// shown, the item the pages move toward and how far they have moved, for the views that
    /// follow it.
    /// </summary>
    public class ExtendedCarouselViewControl : CarouselViewControl
    {
        static readonly BindablePropertyKey CurrentItemPropertyKey =
            BindableProperty.CreateReadOnly(nameof(CurrentItem), typeof(object), typeof(ExtendedCarouselViewControl), null);

        static readonly BindablePropertyKey NextItemPropertyKey =
            BindableProperty.CreateReadOnly(nameof(NextItem), typeof(object), typeof(ExtendedCarouselViewControl), null);

        static readonly BindablePropertyKey ScrollProgressPropertyKey =
            BindableProperty.CreateReadOnly(nameof(ScrollProgress), typeof(double), typeof(ExtendedCarouselViewControl), 0d);

        public static readonly BindableProperty CurrentItemProperty = CurrentItemPropertyKey.BindableProperty;

        public static readonly BindableProperty NextItemProperty = NextItemPropertyKey.BindableProperty;

        public static readonly BindableProperty ScrollProgressProperty = ScrollProgressPropertyKey.BindableProperty;

        public ExtendedCarouselViewControl()
        {
            Scrolled += (sender, progress) => Follow(progress);
        }

        public object CurrentItem => GetValue(CurrentItemProperty);

        public object NextItem => GetValue(NextItemProperty);

        /// <summary>
        /// How far the pages have moved from the current one: a share of a page, negative
        /// toward the previous page.
        /// </summary>
        public double ScrollProgress => (double)GetValue(ScrollProgressProperty);

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == PositionProperty.PropertyName || propertyName == ItemsSourceProperty.PropertyName)
            {
                Follow(0);
            }
        }

        /// <summary>
        /// The next item is the one the pages move toward: the one after the current item while
        /// they rest.
        /// </summary>
        void Follow(double progress)
        {
            var items = ItemsSource?.Cast<object>().ToList();
            SetValue(CurrentItemPropertyKey, items?.ElementAtOrDefault(Position));
            SetValue(NextItemPropertyKey, items?.ElementAtOrDefault(progress < 0 ? Position - 1 : Position + 1));
            SetValue(ScrollProgressPropertyKey, progress);
        }
    }
}
