// Stand-in for the UI kit's Effects: the attached properties that the app's views set. No
// renderer runs here, so nothing draws them; each holds its value for the view it is set on.
using System;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public static class Effects
    {
        public static readonly BindableProperty ApplyIOSSafeAreaAsPaddingProperty =
            BindableProperty.CreateAttached("ApplyIOSSafeAreaAsPadding", typeof(IOSSafeArea), typeof(Effects), IOSSafeArea.None);

        public static readonly BindableProperty IgnoreIOSSafeAreaOnScrollViewProperty =
            BindableProperty.CreateAttached("IgnoreIOSSafeAreaOnScrollView", typeof(IOSSafeArea), typeof(Effects), IOSSafeArea.None);

        public static readonly BindableProperty IOSSafeAreaBottomSizeProperty =
            BindableProperty.CreateAttached("IOSSafeAreaBottomSize", typeof(double), typeof(Effects), 0d);

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.CreateAttached("CornerRadius", typeof(double), typeof(Effects), 0d);

        public static readonly BindableProperty BackgroundGradientProperty =
            BindableProperty.CreateAttached("BackgroundGradient", typeof(Gradient), typeof(Effects), null);

        public static readonly BindableProperty ShadowProperty =
            BindableProperty.CreateAttached("Shadow", typeof(bool), typeof(Effects), false);

        public static readonly BindableProperty ShadowIOSColorProperty =
            BindableProperty.CreateAttached("ShadowIOSColor", typeof(Color), typeof(Effects), Color.Default);

        public static IOSSafeArea GetApplyIOSSafeAreaAsPadding(BindableObject view) => (IOSSafeArea)view.GetValue(ApplyIOSSafeAreaAsPaddingProperty);

        public static void SetApplyIOSSafeAreaAsPadding(BindableObject view, IOSSafeArea value) => view.SetValue(ApplyIOSSafeAreaAsPaddingProperty, value);

        public static IOSSafeArea GetIgnoreIOSSafeAreaOnScrollView(BindableObject view) => (IOSSafeArea)view.GetValue(IgnoreIOSSafeAreaOnScrollViewProperty);

        public static void SetIgnoreIOSSafeAreaOnScrollView(BindableObject view, IOSSafeArea value) => view.SetValue(IgnoreIOSSafeAreaOnScrollViewProperty, value);

        public static double GetIOSSafeAreaBottomSize(BindableObject view) => (double)view.GetValue(IOSSafeAreaBottomSizeProperty);

        public static void SetIOSSafeAreaBottomSize(BindableObject view, double value) => view.SetValue(IOSSafeAreaBottomSizeProperty, value);

        public static double GetCornerRadius(BindableObject view) => (double)view.GetValue(CornerRadiusProperty);

        public static void SetCornerRadius(BindableObject view, double value) => view.SetValue(CornerRadiusProperty, value);

        public static Gradient GetBackgroundGradient(BindableObject view) => (Gradient)view.GetValue(BackgroundGradientProperty);

        public static void SetBackgroundGradient(BindableObject view, Gradient value) => view.SetValue(BackgroundGradientProperty, value);
    }

    /// <summary>
    /// The edges of the iOS safe area.
    /// </summary>
    [Flags]
    public enum IOSSafeArea
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = Left | Top | Right | Bottom
    }
}
