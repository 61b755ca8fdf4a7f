/*
 * Lays out the movie detail page in code and binds each view to the page's binding context, mostly
 * to properties under Movie, with the cast list bound to Cast. Styles, converters and player skins
 * come from FindStaticResource, which checks the page's own resources before the application's.
 * The video player dictionary is merged into the page's resources first, so its keys can be found
 * there. The genre and cast panels build their items through small template classes, each holding
 * the page so its loaders can look up resources from it.
 */
using System.Collections.Generic;
using FFImageLoading.Forms;
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class MovieDetailPage
    {
        /// <summary>
        /// Builds the page in code: the backdrop, the movie's name and director, the trailer
        /// button, the overview, the rating, the genres and the cast.
        /// </summary>
        private void InitializeComponent()
        {
            Resources.MergedDictionaries.Add(new VideoPlayerResources());
            SetDynamicResource(BackgroundColorProperty, "BasePageColor");

            var backdrop = new CachedImage { Aspect = Aspect.AspectFill, HeightRequest = 220 };
            backdrop.SetBinding(CachedImage.SourceProperty, "Movie.BackdropImage");

            var name = new Label { FontSize = 24, Style = (Style)FindStaticResource(this, "LabelBoldStyle") };
            name.SetBinding(Label.TextProperty, "Movie.Name");

            var director = new Label { FontAttributes = FontAttributes.Italic };
            director.SetBinding(Label.TextProperty, "Movie.Director");

            var play = new Button { Text = "Watch trailer", Style = (Style)FindStaticResource(this, "OutlineButtonStyle") };
            play.Clicked += OnPlayClicked;
            var trailer = new FullScreenVideoBehavior
            {
                SkinTemplate = (ControlTemplate)FindStaticResource(this, "VideoPlayerSkin"),
                ErrorTemplate = (ControlTemplate)FindStaticResource(this, "VideoPlayerErrorSkin")
            };
            trailer.SetBinding(FullScreenVideoBehavior.SourceProperty, new Binding("BindingContext.Movie.TrailerVideo", source: play));
            play.Behaviors.Add(trailer);

            var overview = new Label();
            overview.SetBinding(Label.TextProperty, "Movie.Overview");

            var rating = new RingChart { WidthRequest = 78, HeightRequest = 78 };
            rating.SetBinding(RingChart.ValueProperty, "Movie.Rating");
            rating.SetBinding(RingChart.RingChartValueLabelProperty, "Movie.RatingLabel");
            rating.SetDynamicResource(RingChart.ValueColorProperty, "OkColor");

            var genres = new WrapPanel { ItemTemplate = new DataTemplate(new UpperCaseTagTemplate { root = this }.LoadDataTemplate) };
            genres.SetBinding(WrapPanel.ItemsSourceProperty, "Movie.Genres");

            var cast = new WrapPanel
            {
                ItemTemplate = new DataTemplate(new ValueLabelTemplate { root = this }.LoadDataTemplate),
                ItemSeparatorTemplate = new DataTemplate(new ColonLabelTemplate { root = this }.LoadDataTemplate)
            };
            cast.SetBinding(WrapPanel.ItemsSourceProperty, "Cast");

            var details = new StackLayout { Padding = 20, Spacing = 10, Children = { name, director, play, overview, rating, genres, cast } };
            Content = new ScrollView { Content = new StackLayout { Children = { backdrop, details } } };
        }

        private static object FindStaticResource(VisualElement scope, string key)
        {
            object value;
            // Page resources are checked first, so a page key hides an application key with the
            // same name.
            if (scope != null && scope.Resources != null && scope.Resources.TryGetValue(key, out value))
                return value;
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            // A missing key fails at once, while the page is being built, instead of handing null
            // to a cast.
            throw new KeyNotFoundException("StaticResource not found for key " + key);
        }

        private sealed class UpperCaseTagTemplate
        {
            internal MovieDetailPage root;

            internal object LoadDataTemplate()
            {
                var tag = new Tag();
                var converter = (IValueConverter)FindStaticResource(root, "ToUpperConverter");
                // The "." path binds the whole item, so each genre string is shown upper-cased by
                // the converter.
                tag.SetBinding(Tag.TextProperty, new Binding(".", converter: converter));
                return tag;
            }
        }

        private sealed class ValueLabelTemplate
        {
            internal MovieDetailPage root;

            internal object LoadDataTemplate()
            {
                var label = new Label();
                label.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                label.SetBinding(Label.TextProperty, new Binding("."));
                var fontSize = new OnOrientationDouble();
                fontSize.Default = 10;
                fontSize.PortraitPhone = 14;
                fontSize.LandscapePhone = 14;
                fontSize.PortraitTablet = 18;
                fontSize.LandscapeTablet = 18;
                // The markup extension yields a binding that gives 14 on phones and 18 on tablets
                // in either orientation, and 10 otherwise.
                label.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<Binding>)fontSize).ProvideValue(null));
                return label;
            }
        }

        private sealed class ColonLabelTemplate
        {
            internal MovieDetailPage root;

            internal object LoadDataTemplate()
            {
                var label = new Label();
                label.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
                // Six units on the right keep the separator off the next cast item.
                label.SetValue(View.MarginProperty, new Thickness(0, 0, 6, 0));
                var colonText = new TranslateExtension();
                colonText.Key = "StringColon";
                // The colon text is a localized string looked up by key, so the separator between
                // cast items follows the current language.
                label.SetBinding(Label.TextProperty, ((IMarkupExtension<Binding>)colonText).ProvideValue(null));
                var fontSize = new OnOrientationDouble();
                fontSize.Default = 10;
                fontSize.PortraitPhone = 14;
                fontSize.LandscapePhone = 14;
                fontSize.PortraitTablet = 18;
                fontSize.LandscapeTablet = 18;
                label.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<Binding>)fontSize).ProvideValue(null));
                return label;
            }
        }
    }
}
