// Stand-in for the UI kit's GrialNavigationBar: a strip at the top of a page that carries on the
// navigation bar's colour or gradient. Nothing draws it here; it takes no touches.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class GrialNavigationBar : BoxView
    {
        public static readonly BindableProperty UseNavigationPageBarBackgroundColorProperty =
            BindableProperty.Create(nameof(UseNavigationPageBarBackgroundColor), typeof(bool), typeof(GrialNavigationBar), false);

        public static readonly BindableProperty UseNavigationPageBarBackgroundGradientProperty =
            BindableProperty.Create(nameof(UseNavigationPageBarBackgroundGradient), typeof(bool), typeof(GrialNavigationBar), false);

        public GrialNavigationBar()
        {
            InputTransparent = true;
            VerticalOptions = LayoutOptions.Start;
        }

        public bool UseNavigationPageBarBackgroundColor
        {
            get => (bool)GetValue(UseNavigationPageBarBackgroundColorProperty);
            set => SetValue(UseNavigationPageBarBackgroundColorProperty, value);
        }

        public bool UseNavigationPageBarBackgroundGradient
        {
            get => (bool)GetValue(UseNavigationPageBarBackgroundGradientProperty);
            set => SetValue(UseNavigationPageBarBackgroundGradientProperty, value);
        }
    }
}
