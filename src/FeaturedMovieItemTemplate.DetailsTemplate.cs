/*
 * Builds the visual tree for one featured movie's details view in code and returns it as the root
 * of a data template. The loader must have root and parentValues set before LoadDataTemplate runs,
 * because the tree wires the trailer button to root and every style or template lookup walks
 * parentValues and then the application. The tree is a four-row grid that binds to Item1 of its
 * context. It holds a grayscale backdrop header with a trailer button, the overview text, a rating
 * ring beside a genre list, and a cast list. The genre, cast and separator loaders each get a
 * longer chain with this template's new objects placed first, so their own lookups find the
 * nearest resources first.
 */
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using lantavik.Services;
using System.Linq;
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FeaturedMovieItemTemplate : ContentView
    {
        private sealed partial class DetailsTemplate
        {
            /// <summary>
            /// Ancestors ordered nearest first; it may mix elements, templates and bare resource
            /// dictionaries. Chain and FindResource enumerate it, so it must not be null.
            /// </summary>
            internal object[] parentValues;
            /// <summary>
            /// Owning template; supplies the play handler and is passed on to every child loader.
            /// </summary>
            internal FeaturedMovieItemTemplate root;

            /// <summary>
            /// Each call builds a new tree with its own NameScope, so the names "Play" and
            /// "overviewFooter" are registered once per item and don't collide between items.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var rootGrid = new Grid();
                var nameScope = new NameScope();
                NameScope.SetNameScope(rootGrid, nameScope);

                var contentGrid = new Grid();
                // Every child of this grid binds against the pair's movie (Item1) rather than the
                // pair itself, so "BackdropImage", "Overview", "Rating" and the others are read from
                // the movie.
                contentGrid.SetBinding(BindableObject.BindingContextProperty, "Item1");
                contentGrid.RowSpacing = 0;
                // Rows 0 and 3 split the leftover height 70:30, row 1 sizes to the overview text
                // and row 2 is fixed at 120. If 500 units remain after rows 1 and 2, the header
                // gets 350 and the cast row 150.
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(70, GridUnitType.Star) });
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(120) });
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(30, GridUnitType.Star) });

                // Header with backdrop, gradient and trailer button
                var headerGrid = new Grid();
                Grid.SetRow(headerGrid, 0);

                var backdropImage = new CachedImage
                {
                    Aspect = Aspect.AspectFill,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                backdropImage.SetBinding(CachedImage.SourceProperty, "BackdropImage");
                backdropImage.Transformations.Add(new GrayscaleTransformation());
                headerGrid.Children.Add(backdropImage);

                var overlay = new BoxView
                {
                    InputTransparent = true,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Opacity = 0.75
                };
                // The gradient runs at 45 degrees from fully transparent to black; with the
                // overlay's 0.75 opacity, even the black end leaves a quarter of the backdrop
                // showing.
                var overlayGradient = new LinearGradient { Angle = 45 };
                overlayGradient.Colors.Add(new GradientColor { Color = Color.FromHex("#00000000"), Position = 0 });
                overlayGradient.Colors.Add(new GradientColor { Color = Color.FromHex("#CC000000"), Position = 0.5 });
                overlayGradient.Colors.Add(new GradientColor { Color = Color.FromHex("#DD000000"), Position = 0.75 });
                overlayGradient.Colors.Add(new GradientColor { Color = Color.Black, Position = 1 });
                overlay.SetValue(UXDivers.Grial.Effects.BackgroundGradientProperty, overlayGradient);
                headerGrid.Children.Add(overlay);

                var playButton = new Button
                {
                    StyleId = "Play",
                    Margin = new Thickness(0, 10, 0, 0),
                    WidthRequest = 120,
                    HeightRequest = 40,
                    CornerRadius = 20,
                    Text = "Watch trailer",
                    FontSize = 15,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                ((INameScope)nameScope).RegisterName("Play", playButton);
                // Dynamic resources keep the border and text color following OverImageTextColor if
                // that resource changes at runtime.
                playButton.SetDynamicResource(Button.BorderColorProperty, "OverImageTextColor");
                playButton.SetDynamicResource(Button.TextColorProperty, "OverImageTextColor");
                // FindResource returns null for a missing key, so the cast then leaves the button
                // without a style instead of throwing.
                playButton.Style = (Style)FindResource("OutlineButtonStyle");
                // The handler lives on the shared root, so the same method serves the button of
                // every item.
                playButton.Clicked += root.OnPlayClicked;
                // This pins the button's context to the current movie so the behavior below can
                // reach TrailerVideo through the button.
                playButton.SetBinding(BindableObject.BindingContextProperty, ".");

                var trailerBehavior = new FullScreenVideoBehavior();
                // The binding's source is the button itself, so the path reads the button's
                // BindingContext (the movie) and then its TrailerVideo.
                trailerBehavior.SetBinding(FullScreenVideoBehavior.SourceProperty, new Binding("BindingContext.TrailerVideo", source: playButton));
                trailerBehavior.SkinTemplate = (ControlTemplate)FindResource("VideoPlayerSkin");
                trailerBehavior.ErrorTemplate = (ControlTemplate)FindResource("VideoPlayerErrorSkin");
                playButton.Behaviors.Add(trailerBehavior);
                headerGrid.Children.Add(playButton);
                contentGrid.Children.Add(headerGrid);

                // Overview
                var overviewFooter = new StackLayout
                {
                    StyleId = "overviewFooter",
                    Padding = new Thickness(32, 20)
                };
                ((INameScope)nameScope).RegisterName("overviewFooter", overviewFooter);
                // Row 1 is Auto, so the height of this footer, driven by the overview text length,
                // sets the row height.
                Grid.SetRow(overviewFooter, 1);
                overviewFooter.Style = (Style)FindResource("ResponsiveLandscapeMarginStyle");

                var overviewTitle = new Label
                {
                    Text = "Overview",
                    FontSize = 22
                };
                overviewTitle.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
                overviewTitle.Style = (Style)FindResource("LabelBoldStyle");
                overviewFooter.Children.Add(overviewTitle);

                var overviewLabel = new Label();
                overviewLabel.SetBinding(Label.TextProperty, "Overview");
                overviewLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
                overviewLabel.FontSize = 14;
                overviewFooter.Children.Add(overviewLabel);
                contentGrid.Children.Add(overviewFooter);

                // Rating and genres
                var ratingBackground = new BoxView { BackgroundColor = Color.FromHex("#22000000") };
                // The background shares row 2 with ratingGrid and is added first, so it draws
                // underneath the rating and genres.
                Grid.SetRow(ratingBackground, 2);
                contentGrid.Children.Add(ratingBackground);

                // HeightRequest 120 matches the fixed height of row 2.
                var ratingGrid = new Grid
                {
                    Padding = new Thickness(32, 0),
                    HorizontalOptions = LayoutOptions.Center,
                    HeightRequest = 120,
                    ColumnSpacing = 8
                };
                Grid.SetRow(ratingGrid, 2);
                ratingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                ratingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

                var ratingChart = new RingChart();
                // ratingGrid defines no rows, so row 0 is its single implicit row.
                Grid.SetRow(ratingChart, 0);
                Grid.SetColumn(ratingChart, 0);
                ratingChart.SetBinding(RingChart.ValueProperty, "Rating");
                ratingChart.SetDynamicResource(RingChart.ValueColorProperty, "OkColor");
                ratingChart.SetValue(RingChart.IsAnimatedProperty, true);
                // The literal is a double to match the font size value the ring chart expects.
                ratingChart.SetValue(RingChart.RingChartValueLabelFontSizeProperty, 16d);
                ratingChart.SetBinding(RingChart.RingChartValueLabelProperty, "RatingLabel");
                ratingChart.SetDynamicResource(RingChart.RingChartTextColorProperty, "OverImageTextColor");
                ratingChart.WidthRequest = 78;
                ratingChart.HeightRequest = 78;
                ratingChart.VerticalOptions = LayoutOptions.Center;
                ratingGrid.Children.Add(ratingChart);

                var genresPanel = new WrapPanel();
                Grid.SetColumn(genresPanel, 1);
                genresPanel.SetBinding(WrapPanel.ItemsSourceProperty, "Genres");
                genresPanel.VerticalOptions = LayoutOptions.Center;
                var genreLoader = new GenreTemplate { root = root };
                var genreTemplate = new DataTemplate(genreLoader.LoadDataTemplate);
                // The chain lists the genre template, its panel, ratingGrid, contentGrid and
                // rootGrid, then this loader's ancestors. A lookup from a genre item therefore
                // checks the closest containers before the outer ones.
                genreLoader.parentValues = Chain(genreTemplate, genresPanel, ratingGrid, contentGrid, rootGrid);
                genresPanel.SetValue(WrapPanel.ItemTemplateProperty, genreTemplate);
                ratingGrid.Children.Add(genresPanel);
                contentGrid.Children.Add(ratingGrid);

                // Cast
                var castPanel = new WrapPanel
                {
                    Padding = new Thickness(32, 10, 20, 10),
                    VerticalOptions = LayoutOptions.Center
                };
                Grid.SetRow(castPanel, 3);
                castPanel.SetBinding(WrapPanel.ItemsSourceProperty, "Cast");
                castPanel.Style = (Style)FindResource("ResponsiveLandscapeMarginStyle");

                var castLoader = new CastTemplate { root = root };
                var castTemplate = new DataTemplate(castLoader.LoadDataTemplate);
                // castPanel sits directly in contentGrid, so unlike the genre chain this one skips
                // ratingGrid.
                castLoader.parentValues = Chain(castTemplate, castPanel, contentGrid, rootGrid);
                castPanel.SetValue(WrapPanel.ItemTemplateProperty, castTemplate);

                var separatorLoader = new CastSeparatorTemplate { root = root };
                var separatorTemplate = new DataTemplate(separatorLoader.LoadDataTemplate);
                separatorLoader.parentValues = Chain(separatorTemplate, castPanel, contentGrid, rootGrid);
                // The separator template gets its own loader and chain, mirroring the cast item
                // template.
                castPanel.SetValue(WrapPanel.ItemSeparatorTemplateProperty, separatorTemplate);

                var castTitle = new Label
                {
                    VerticalOptions = LayoutOptions.Center,
                    Text = "CAST:  "
                };
                castTitle.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
                castTitle.Style = (Style)FindResource("LabelBoldStyle");
                // The font size depends on device and orientation: 12 on phones, 18 on tablets and
                // 10 otherwise.
                var castTitleFontSize = new OnOrientationDouble
                {
                    Default = 10,
                    PortraitPhone = 12,
                    LandscapePhone = 12,
                    PortraitTablet = 18,
                    LandscapeTablet = 18
                };
                // ProvideValue yields a Binding rather than a fixed number, so the label's font
                // size can follow orientation changes.
                castTitle.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<Binding>)castTitleFontSize).ProvideValue(null));
                castPanel.Children.Add(castTitle);
                contentGrid.Children.Add(castPanel);

                // contentGrid is the only child of rootGrid, which exists to carry the name scope.
                rootGrid.Children.Add(contentGrid);
                return rootGrid;
            }

            /// <summary>
            /// Prepends the given objects to this loader's ancestors. For example, Chain(a, b) with
            /// parentValues [p, q] gives [a, b, p, q].
            /// </summary>
            private object[] Chain(params object[] elements)
            {
                return elements.Concat(parentValues).ToArray();
            }

            /// <summary>
            /// Returns the first match walking nearest first, so a key defined on a closer element
            /// hides the same key on an outer one. It returns null if nothing matches.
            /// </summary>
            private object FindResource(string key)
            {
                // Append puts the application last, after every ancestor. If Application.Current
                // is null, neither check below matches that item.
                foreach (var item in parentValues.Append(Application.Current))
                {
                    // An element's or the application's own resources.
                    if (((item as VisualElement)?.Resources ?? (item as Application)?.Resources)?.TryGetValue(key, out var value) == true)
                        return value;
                    // Items in the chain may be bare resource dictionaries rather than elements,
                    // so those are searched directly; templates and other objects match neither
                    // check and are skipped.
                    if (item is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var entry))
                        return entry;
                }
                return null;
            }
        }
    }
}
