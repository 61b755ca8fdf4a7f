/*
 * Builds in code the view for one featured movie: a title and director header, a rounded poster
 * inside a shadowed grid, and a pulsing icon that calls root.OnMoveToSecond when tapped. Text and
 * image bind to the movie, and styles and the font family come from FindStaticResource. That
 * lookup searches parentValues and then the application's resources, so those keys must be present
 * before LoadDataTemplate runs.
 */
namespace lantavik
{
    using System.Collections.Generic;
    using FFImageLoading.Forms;
    using Xamarin.Forms;

    public partial class FeaturedMovieItemTemplate : ContentView
    {
        private sealed partial class PosterTemplate
        {
            internal object LoadDataTemplate()
            {
                // The outer grid sets no binding context of its own, so it keeps the inherited
                // pair while only contentGrid switches to the movie.
                var outerGrid = new Grid();

                var contentGrid = new Grid();
                // Every binding below resolves against the movie of the item's pair (its Item1),
                // not the pair itself.
                contentGrid.SetBinding(BindableObject.BindingContextProperty, "Item1");
                // The rows size the header to its content, give the poster all remaining height,
                // and keep a fixed 75 units for the icon.
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                contentGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(75) });

                var titleStack = new StackLayout();
                Grid.SetRow(titleStack, 0);
                // The 70-unit top margin pushes the header down from the item's top edge.
                titleStack.Margin = new Thickness(0, 70, 0, 20);

                var nameLabel = new Label();
                nameLabel.VerticalOptions = LayoutOptions.Start;
                nameLabel.HorizontalTextAlignment = TextAlignment.Center;
                nameLabel.FontSize = 24;
                nameLabel.SetBinding(Label.TextProperty, "Name");
                // Text colours are dynamic resources and follow later changes to
                // OverImageTextColor, while styles and fonts are read once and stay fixed after
                // load.
                nameLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
                // A missing key throws KeyNotFoundException here, which aborts building the whole
                // template.
                nameLabel.Style = (Style)FindStaticResource("LabelBoldStyle");
                titleStack.Children.Add(nameLabel);

                var directorLabel = new Label();
                directorLabel.VerticalOptions = LayoutOptions.Start;
                directorLabel.HorizontalTextAlignment = TextAlignment.Center;
                directorLabel.FontSize = 14;
                directorLabel.FontAttributes = FontAttributes.Italic;
                directorLabel.SetBinding(Label.TextProperty, "Director");
                directorLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
                titleStack.Children.Add(directorLabel);

                contentGrid.Children.Add(titleStack);

                var posterGrid = new Grid();
                Grid.SetRow(posterGrid, 1);
                posterGrid.VerticalOptions = LayoutOptions.Center;
                posterGrid.HorizontalOptions = LayoutOptions.Center;
                posterGrid.Style = (Style)FindStaticResource("BlurredShadow");

                var posterImage = new CachedImage();
                // Sets a corner radius of 4 on the poster through the Grial effect's attached
                // property.
                posterImage.SetValue(global::UXDivers.Grial.Effects.CornerRadiusProperty, 4d);
                posterImage.HeightRequest = 380;
                posterImage.WidthRequest = 250;
                posterImage.SetBinding(CachedImage.SourceProperty, "PosterImage");
                // AspectFill covers the whole 250 by 380 box and crops any overflow rather than
                // letterboxing.
                posterImage.Aspect = Aspect.AspectFill;
                posterGrid.Children.Add(posterImage);

                contentGrid.Children.Add(posterGrid);

                var playIcon = new Label();
                playIcon.Text = "\uE93B";
                playIcon.FontFamily = (string)FindStaticResource("IconsFontFamily");
                Grid.SetRow(playIcon, 2);
                playIcon.HorizontalOptions = LayoutOptions.Center;
                playIcon.VerticalOptions = LayoutOptions.Center;
                playIcon.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
                playIcon.FontSize = 30;
                playIcon.Margin = new Thickness(0, 0, 10, 5);

                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += root.OnMoveToSecond;
                playIcon.GestureRecognizers.Add(tapGesture);

                var pulseLoop = new global::UXDivers.Grial.PulseLoop();
                // Setting IsRunning to true starts the pulse as soon as the behaviour is attached,
                // with no trigger needed.
                pulseLoop.SetValue(global::UXDivers.Grial.LoopBehaviorBase.IsRunningProperty, true);
                playIcon.Behaviors.Add(pulseLoop);

                contentGrid.Children.Add(playIcon);

                outerGrid.Children.Add(contentGrid);
                return outerGrid;
            }

            /// <summary>
            /// Entries in parentValues are checked in enumeration order, and the first
            /// VisualElement whose own Resources holds the key wins. Other entries are skipped, and
            /// a null parentValues goes straight to the application's resources.
            /// </summary>
            private object FindStaticResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }

                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;

                // Reached when neither source has the key.
                throw new KeyNotFoundException("StaticResource not found for key " + key);
            }
        }
    }
}
