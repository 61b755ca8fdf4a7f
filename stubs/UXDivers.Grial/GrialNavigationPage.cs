// Stand-in for the UI kit's GrialNavigationPage: the attached properties that style a
// NavigationPage's bar (its gradient and height, the title's font). Nothing draws them here; each
// holds its value for the page it is set on.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public static class GrialNavigationPage
    {
        public static readonly BindableProperty BarBackgroundProperty =
            BindableProperty.CreateAttached("BarBackground", typeof(Gradient), typeof(GrialNavigationPage), null);

        public static readonly BindableProperty BarBackgroundHeightProperty =
            BindableProperty.CreateAttached("BarBackgroundHeight", typeof(double), typeof(GrialNavigationPage), 0d);

        public static readonly BindableProperty TitleFontFamilyProperty =
            BindableProperty.CreateAttached("TitleFontFamily", typeof(string), typeof(GrialNavigationPage), null);

        public static readonly BindableProperty TitleFontSizeProperty =
            BindableProperty.CreateAttached("TitleFontSize", typeof(double), typeof(GrialNavigationPage), 0d);

        public static readonly BindableProperty AndroidTitleBaselineCorrectionProperty =
            BindableProperty.CreateAttached("AndroidTitleBaselineCorrection", typeof(double), typeof(GrialNavigationPage), 0d);

        public static Gradient GetBarBackground(BindableObject page) => (Gradient)page.GetValue(BarBackgroundProperty);

        public static void SetBarBackground(BindableObject page, Gradient value) => page.SetValue(BarBackgroundProperty, value);

        public static double GetBarBackgroundHeight(BindableObject page) => (double)page.GetValue(BarBackgroundHeightProperty);

        public static void SetBarBackgroundHeight(BindableObject page, double value) => page.SetValue(BarBackgroundHeightProperty, value);

        public static string GetTitleFontFamily(BindableObject page) => (string)page.GetValue(TitleFontFamilyProperty);

        public static void SetTitleFontFamily(BindableObject page, string value) => page.SetValue(TitleFontFamilyProperty, value);

        public static double GetTitleFontSize(BindableObject page) => (double)page.GetValue(TitleFontSizeProperty);

        public static void SetTitleFontSize(BindableObject page, double value) => page.SetValue(TitleFontSizeProperty, value);

        public static double GetAndroidTitleBaselineCorrection(BindableObject page) => (double)page.GetValue(AndroidTitleBaselineCorrectionProperty);

        public static void SetAndroidTitleBaselineCorrection(BindableObject page, double value) => page.SetValue(AndroidTitleBaselineCorrectionProperty, value);
    }
}
