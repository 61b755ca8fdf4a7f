/*
 * Builds, in code, three item templates for a product detail page: a two-state "see more / see
 * less comments" toggle, a product image and a round colour swatch. Each factory returns a
 * DataTemplate whose lambda makes a fresh element tree per item and gives its root a new
 * NameScope. Values come from bindings to the item, from a dynamic style resource, and from
 * translation keys.
 */
namespace lantavik {
    using FFImageLoading.Forms;
    using UXDivers.Grial;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;
    
    
    public partial class ProductDetailPage : global::Xamarin.Forms.ContentPage {
        
        private static DataTemplate CreateCommentsToggleTemplate() {
            return new DataTemplate(() => {
                var root = new Grid();
                var nameScope = new NameScope();
                // Each instance gets its own NameScope, so the "Unchecked" and "Checked" names
                // register per toggle instead of clashing across repeated instances.
                NameScope.SetNameScope(root, nameScope);
                
                Grid CreateState(string name, string textKey) {
                    var state = new Grid { BackgroundColor = Color.Transparent };
                    ((INameScope)nameScope).RegisterName(name, state);
                    // StyleId falls back to the registered name only when nothing set it earlier.
                    if (state.StyleId == null) {
                        state.StyleId = name;
                    }
                    
                    // InputTransparent means the button itself ignores touches, so taps go past it
                    // to whatever hosts the template.
                    var button = new Button {
                        InputTransparent = true,
                        Padding = new Thickness(30, 0),
                        WidthRequest = 210,
                        HorizontalOptions = LayoutOptions.Center
                    };
                    button.SetDynamicResource(VisualElement.StyleProperty, "OutlineButtonStyle");
                    var translate = new TranslateExtension { Key = textKey };
                    // The TranslateExtension yields a Binding for the given key, so the button
                    // text follows the translated string.
                    button.SetBinding(Button.TextProperty, ((IMarkupExtension<Binding>)translate).ProvideValue(null));
                    
                    state.Children.Add(button);
                    return state;
                }
                
                root.Children.Add(CreateState("Unchecked", "SeeMoreComments"));
                // Neither state sets a row or column, so both share one cell and overlap;
                // "Checked" is added last and is drawn on top.
                root.Children.Add(CreateState("Checked", "SeeLessComments"));
                return root;
            });
        }
        
        private static DataTemplate CreateProductImageTemplate() {
            return new DataTemplate(() => {
                var image = new CachedImage {
                    FadeAnimationEnabled = true,
                    Aspect = Aspect.AspectFill
                };
                NameScope.SetNameScope(image, new NameScope());
                // The "." path binds to the item itself, so each item is used directly as the
                // image source.
                image.SetBinding(CachedImage.SourceProperty, new Binding("."));
                return image;
            });
        }
        
        private static DataTemplate CreateColorOptionTemplate() {
            return new DataTemplate(() => {
                // A 32 by 32 frame with corner radius 16, half its side, draws as a circle.
                var frame = new Frame {
                    Padding = new Thickness(0),
                    CornerRadius = 16f,
                    WidthRequest = 32,
                    HeightRequest = 32,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HasShadow = false
                };
                NameScope.SetNameScope(frame, new NameScope());
                frame.SetBinding(VisualElement.BackgroundColorProperty, new Binding("Color"));
                // Fill and outline take the same Color, so the border blends into the swatch.
                frame.SetBinding(Frame.OutlineColorProperty, new Binding("Color"));
                return frame;
            });
        }
    }
}
