/*
 * Builds the item templates for a featured movie's genres and cast, shown over an image. Genres
 * become uppercased rounded tags and cast members become name labels, each sized by device and
 * orientation. Resource lookups try the view's own dictionary before the application's. The nested
 * loader classes use the shared root reference to turn each template into one view on demand.
 */
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    public partial class FeaturedMovieItemTemplate : ContentView
    {
        DataTemplate CreateTagItemTemplate()
        {
            // The factory runs once per item, so each genre gets its own Tag.
            return new DataTemplate(() =>
            {
                var tag = new Tag
                {
                    Margin = new Thickness(4, 0),
                    VerticalOptions = LayoutOptions.Center
                };
                tag.SetDynamicResource(Tag.TextColorProperty, "OverImageTextColor");
                // ARGB hex: the translucent black backing keeps the text readable over the image.
                tag.BackgroundColor = Color.FromHex("#44000000");
                tag.SetValue(Tag.CornerRadiusProperty, 6d);
                tag.Padding = new Thickness(6);
                // -1 leaves the height to the tag's own measurement.
                tag.HeightRequest = -1;

                // "." binds to the item itself, so the genre value is shown passed through the
                // uppercasing converter.
                tag.SetBinding(Tag.TextProperty, new Binding(".", converter: (IValueConverter)FindStaticResource("ToUpperConverter")));

                var fontSize = new OnOrientationDouble
                {
                    Default = 10,
                    PortraitPhone = 10,
                    LandscapePhone = 10,
                    PortraitTablet = 16,
                    LandscapeTablet = 16
                };
                // ProvideValue turns the orientation markup into a binding, giving 10 on phones
                // and 16 on tablets.
                tag.SetBinding(Tag.FontSizeProperty, ((IMarkupExtension<Binding>)fontSize).ProvideValue(null));

                return tag;
            });
        }

        DataTemplate CreateNameItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var label = new Label();
                label.SetBinding(Label.TextProperty, "Name");
                label.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");

                // Names run larger than tags: 12 on phones, 18 on tablets, with Default kept at
                // 10.
                var fontSize = new OnOrientationDouble
                {
                    Default = 10,
                    PortraitPhone = 12,
                    LandscapePhone = 12,
                    PortraitTablet = 18,
                    LandscapeTablet = 18
                };
                label.SetBinding(Label.FontSizeProperty, ((IMarkupExtension<Binding>)fontSize).ProvideValue(null));

                return label;
            });
        }

        /// <summary>
        /// Looks in this view's Resources first; on a miss it falls back to the application
        /// dictionary, and yields null when there is no current application.
        /// </summary>
        object FindStaticResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current?.Resources[key];
        }

        /// <summary>
        /// What DetailsTemplate hands on to the genre, cast and separator loaders below.
        /// </summary>
        private class ItemLoader
        {
            internal object[] parentValues;
            /// <summary>
            /// Gives each loader access to the template factories of the owning view.
            /// </summary>
            internal FeaturedMovieItemTemplate root;
        }

        private sealed class GenreTemplate : ItemLoader
        {
            internal object LoadDataTemplate() => root.CreateTagItemTemplate().CreateContent();
        }

        private sealed class CastTemplate : ItemLoader
        {
            internal object LoadDataTemplate() => root.CreateNameItemTemplate().CreateContent();
        }

        private sealed class CastSeparatorTemplate : ItemLoader
        {
            internal object LoadDataTemplate() => CreateColonLabel();
        }
    }
}
