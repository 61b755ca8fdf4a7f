// Stand-in for the UI kit's GrialNavigationBar: a strip at the top of a page that carries on the
// navigation bar's colour or gradient, HeightRequestBeyondNativeBar below it. Nothing draws it
// here; it takes no touches.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class GrialNavigationBar : BoxView
    {
        public static readonly BindableProperty UseNavigationPageBarBackgroundColorProperty =
            BindableProperty.Create(nameof(UseNavigationPageBarBackgroundColor), typeof(bool), typeof(GrialNavigationBar), false);

        public static readonly BindableProperty UseNavigationPageBarBackgroundGradientProperty =
            BindableProperty.Create(nameof(UseNavigationPageBarBackgroundGradient), typeof(bool), typeof(GrialNavigationBar), false);

        public static readonly BindableProperty HeightRequestBeyondNativeBarProperty =
            BindableProperty.Create(nameof(HeightRequestBeyondNativeBar), typeof(double), typeof(GrialNavigationBar), 0d,
                propertyChanged: (bindable, oldValue, newValue) => ((GrialNavigationBar)bindable).HeightRequest = (double)newValue);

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

        public double HeightRequestBeyondNativeBar
        {
            get => (double)GetValue(HeightRequestBeyondNativeBarProperty);
            set => SetValue(HeightRequestBeyondNativeBarProperty, value);
        }
    }
}
