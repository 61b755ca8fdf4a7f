// Stand-in for the UI kit's scroll-driven behaviours: ScrollViewScrollBehavior publishes how far
// its ScrollView has scrolled; each Animated* behaviour sets a property of the element it is
// attached to, from Start to End (times MultiplyValue) as Progress runs from ProgressStart to
// ProgressEnd, eased by Easing.
using System;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class ScrollViewScrollBehavior : Behavior<ScrollView>
    {
        public static readonly BindableProperty AbsoluteScrollYProperty =
            BindableProperty.Create(nameof(AbsoluteScrollY), typeof(double), typeof(ScrollViewScrollBehavior), 0d);

        public double AbsoluteScrollY => (double)GetValue(AbsoluteScrollYProperty);

        protected override void OnAttachedTo(ScrollView scrollView)
        {
            base.OnAttachedTo(scrollView);
            scrollView.Scrolled += OnScrolled;
        }

        protected override void OnDetachingFrom(ScrollView scrollView)
        {
            scrollView.Scrolled -= OnScrolled;
            base.OnDetachingFrom(scrollView);
        }

        void OnScrolled(object sender, ScrolledEventArgs e) => SetValue(AbsoluteScrollYProperty, Math.Abs(e.ScrollY));
    }

    public abstract class AnimatedBaseBehavior : Behavior<VisualElement>
    {
        public static readonly BindableProperty ProgressProperty = Create<AnimatedBaseBehavior>("Progress", 0d);

        protected VisualElement Element { get; private set; }

        protected static BindableProperty Create<T>(string name, object defaultValue, Type type = null) =>
            BindableProperty.Create(name, type ?? defaultValue.GetType(), typeof(T), defaultValue,
                propertyChanged: (bindable, oldValue, newValue) => ((AnimatedBaseBehavior)bindable).Update());

        protected T Get<T>(BindableProperty property) => (T)GetValue(property);

        protected override void OnAttachedTo(VisualElement element)
        {
            base.OnAttachedTo(element);
            Element = element;
            Update();
        }

        protected override void OnDetachingFrom(VisualElement element)
        {
            Element = null;
            base.OnDetachingFrom(element);
        }

        void Update()
        {
            if (Element != null)
            {
                Apply(Element);
            }
        }

        protected abstract void Apply(VisualElement element);
    }

    public abstract class AnimatedIntervalBaseBehavior : AnimatedBaseBehavior
    {
        public static readonly BindableProperty EasingProperty = Create<AnimatedIntervalBaseBehavior>("Easing", EasingType.Linear);

        public static readonly BindableProperty ProgressStartProperty = Create<AnimatedIntervalBaseBehavior>("ProgressStart", 0d);

        public static readonly BindableProperty ProgressEndProperty = Create<AnimatedIntervalBaseBehavior>("ProgressEnd", 1d);

        static readonly Easing[] easings = { Easing.Linear, Easing.CubicInOut, Easing.CubicOut };

        /// <summary>
        /// How far Progress has run from ProgressStart to ProgressEnd, from 0 to 1, eased.
        /// </summary>
        protected double Fraction
        {
            get
            {
                double start = Get<double>(ProgressStartProperty), span = Get<double>(ProgressEndProperty) - start;
                double fraction = span == 0 ? 0 : Math.Clamp((Get<double>(ProgressProperty) - start) / span, 0, 1);
                return easings[(int)Get<EasingType>(EasingProperty)].Ease(fraction);
            }
        }
    }

    public abstract class AnimatedDouble : AnimatedIntervalBaseBehavior
    {
        public static readonly BindableProperty StartProperty = Create<AnimatedDouble>("Start", null, typeof(double?));

        public static readonly BindableProperty EndProperty = Create<AnimatedDouble>("End", null, typeof(double?));

        public static readonly BindableProperty MultiplyValueProperty = Create<AnimatedDouble>("MultiplyValue", 1d);

        protected override void Apply(VisualElement element)
        {
            double start = Get<double?>(StartProperty) ?? 0, end = Get<double?>(EndProperty) ?? 0;
            Set(element, (start + (end - start) * Fraction) * Get<double>(MultiplyValueProperty));
        }

        protected abstract void Set(VisualElement element, double value);
    }

    public class AnimatedOpacity : AnimatedDouble
    {
        protected override void Set(VisualElement element, double value) => element.Opacity = value;
    }

    public class AnimatedTranslationY : AnimatedDouble
    {
        protected override void Set(VisualElement element, double value) => element.TranslationY = value;
    }

    public class AnimatedScale : AnimatedDouble
    {
        protected override void Set(VisualElement element, double value) => element.Scale = value;
    }

    public enum EasingType
    {
        Linear,
        CubicInOut,
        CubicOut
    }
}
