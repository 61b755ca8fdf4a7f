/*
 * Overlays a small status dot on the bottom-end corner of a CircleCachedImage. Source reaches the
 * image through a binding to this view, and each change of Status recolours the dot from a theme
 * resource.
 */
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A round avatar with a dot in its status' colour: available, busy, away or offline.
    /// </summary>
    public class AvatarWithStatus : ContentView
    {
        /// <summary>
        /// This array is indexed by the status' integer value, so its order must match
        /// EmployeeStatus. A value outside 0 to 3 throws IndexOutOfRangeException.
        /// </summary>
        static readonly string[] statusColors = { "OkColor", "ErrorColor", "WarningColor", "DisabledColor" };

        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(AvatarWithStatus), null);

        public static readonly BindableProperty StatusProperty =
            BindableProperty.Create(nameof(Status), typeof(EmployeeStatus), typeof(AvatarWithStatus), EmployeeStatus.Available,
                propertyChanged: (bindable, oldValue, newValue) => ((AvatarWithStatus)bindable).ShowStatus());

        readonly BoxView dot = new BoxView { WidthRequest = 12, HeightRequest = 12, CornerRadius = 6, HorizontalOptions = LayoutOptions.End, VerticalOptions = LayoutOptions.End };

        public AvatarWithStatus()
        {
            var avatar = new CircleCachedImage { Aspect = Aspect.AspectFill };
            // With source: this, the image follows this view's own Source rather than its
            // BindingContext.
            avatar.SetBinding(Image.SourceProperty, new Binding(nameof(Source), source: this));
            // This call is needed because propertyChanged does not fire for the default value,
            // Available. Without it, the dot would get no colour resource until Status first
            // changes.
            ShowStatus();
            // The dot comes after the avatar, so it is drawn on top of it.
            Content = new Grid { Children = { avatar, dot } };
        }

        public ImageSource Source
        {
            get => (ImageSource)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public EmployeeStatus Status
        {
            get => (EmployeeStatus)GetValue(StatusProperty);
            set => SetValue(StatusProperty, value);
        }

        void ShowStatus()
        {
            dot.SetDynamicResource(BoxView.ColorProperty, statusColors[(int)Status]);
        }
    }
}
