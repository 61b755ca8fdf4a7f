/*
 * Builds the movies page in code: sections scroll beneath a featured carousel whose offset, touch
 * input, indicators and shadow follow the scroll position.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using UXDivers.Grial;
using Xamanimation;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using CarouselView.FormsPlugin.Abstractions;
using Microcharts.Forms;
using Microcharts;

namespace lantavik
{
    public partial class MoviesMainPage : ContentPage
    {
        private ScrollView scrollView;
        /// <summary>
        /// Its AbsoluteScrollY is the progress binding for all four carousel behaviors.
        /// </summary>
        private ScrollViewScrollBehavior scroll;

        private void InitializeComponent()
        {
            Resources = new ResourceDictionary
            {
                { "SmallHeaderHorizontalAnimationThreshold", 270d },
                { "CarouselHeightStopsChangingWhenScrollIs", 240d }
            };
            SetDynamicResource(BackgroundColorProperty, "BasePageColor");

            var carouselHeightThreshold = (double)Resources["CarouselHeightStopsChangingWhenScrollIs"];

            var root = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star }
                }
            };

            // Scrollable content: a transparent tap area over the carousel, then the sections
            scroll = new ScrollViewScrollBehavior();
            scrollView = new ScrollView
            {
                StyleId = "scrollView",
                VerticalScrollBarVisibility = ScrollBarVisibility.Never
            };
            Grid.SetRowSpan(scrollView, 2);
            scrollView.SetValue(UXDivers.Grial.Effects.IgnoreIOSSafeAreaOnScrollViewProperty, IOSSafeArea.Top | IOSSafeArea.Right | IOSSafeArea.Left);
            scrollView.Behaviors.Add(scroll);

            var content = new Grid();
            content.SetValue(UXDivers.Grial.Effects.ApplyIOSSafeAreaAsPaddingProperty, IOSSafeArea.Right | IOSSafeArea.Left);

            var featuredTapArea = new BoxView
            {
                HeightRequest = 480d,
                BackgroundColor = Color.Transparent,
                VerticalOptions = LayoutOptions.Start
            };
            var featuredTap = new TapGestureRecognizer();
            featuredTap.Tapped += OnFeatured;
            featuredTapArea.GestureRecognizers.Add(featuredTap);
            content.Children.Add(featuredTapArea);

            var sections = new Repeater
            {
                Margin = new Thickness(0d, 480d, 0d, 10d)
            };
            sections.SetBinding(Repeater.ItemsSourceProperty, "Sections");
            sections.SetValue(Repeater.OrientationProperty, RepeaterOrientation.Vertical);
            sections.SetValue(Repeater.ItemSizeProperty, (double)new OnIdiom<double> { Phone = 180d, Tablet = 314d });
            sections.SetValue(Repeater.ItemTemplateProperty, CreateMoviesSectionTemplate());
            content.Children.Add(sections);

            scrollView.Content = content;
            root.Children.Add(scrollView);

            // Featured carousel, animated by the scroll position
            var featured = new ExtendedCarouselViewControl
            {
                HeightRequest = 460d,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0d, 0d, 0d, -30d),
                InputTransparent = true
            };
            Grid.SetRow(featured, 0);
            featured.SetBinding(CarouselViewControl.PositionProperty, "Featured.Position", BindingMode.TwoWay);
            featured.SetDynamicResource(CarouselViewControl.CurrentPageIndicatorTintColorProperty, "OverImageTextColor");
            featured.SetDynamicResource(CarouselViewControl.IndicatorsTintColorProperty, "BaseTextColor");
            featured.SetBinding(CarouselViewControl.ItemsSourceProperty, "Featured.Movies");
            featured.Style = (Style)Application.Current.Resources["BlurredShadow"];
            featured.SetValue(UXDivers.Grial.Effects.ShadowIOSColorProperty, Color.FromHex("#BB000000"));
            featured.SetValue(CarouselViewControl.ShowIndicatorsProperty, false);

            var translation = new AnimatedTranslationY();
            translation.SetValue(AnimatedIntervalBaseBehavior.EasingProperty, EasingType.CubicOut);
            translation.SetBinding(AnimatedBaseBehavior.ProgressProperty, new Binding("AbsoluteScrollY", source: scroll));
            translation.SetValue(AnimatedIntervalBaseBehavior.ProgressStartProperty, 0d);
            translation.ProgressEnd = carouselHeightThreshold;
            translation.SetValue(AnimatedDouble.StartProperty, (double?)0d);
            translation.SetValue(AnimatedDouble.MultiplyValueProperty, -1d);
            translation.End = carouselHeightThreshold;
            featured.Behaviors.Add(translation);

            var inputTransparency = new AnimatedInputTransparent();
            inputTransparency.SetBinding(AnimatedBaseBehavior.ProgressProperty, new Binding("AbsoluteScrollY", source: scroll));
            inputTransparency.Threshold = carouselHeightThreshold;
            inputTransparency.SetValue(AnimatedBoolean.ValueBeforeThresholdProperty, true);
            featured.Behaviors.Add(inputTransparency);

            var indicators = new AnimatedCustomBooleanProperty();
            indicators.SetBinding(AnimatedBaseBehavior.ProgressProperty, new Binding("AbsoluteScrollY", source: scroll));
            indicators.Threshold = carouselHeightThreshold;
            indicators.SetValue(AnimatedCustomBooleanProperty.TargetPropertyProperty, CarouselViewControl.ShowIndicatorsProperty);
            featured.Behaviors.Add(indicators);

            var shadow = new AnimatedCustomBooleanProperty();
            shadow.SetBinding(AnimatedBaseBehavior.ProgressProperty, new Binding("AbsoluteScrollY", source: scroll));
            shadow.Threshold = carouselHeightThreshold;
            shadow.SetValue(AnimatedCustomBooleanProperty.TargetPropertyProperty, UXDivers.Grial.Effects.ShadowProperty);
            featured.Behaviors.Add(shadow);

            featured.SetValue(CarouselViewControl.ItemTemplateProperty, new DataTemplate(LoadFeaturedItemTemplate));
            root.Children.Add(featured);

            Content = root;
        }
    }
}
