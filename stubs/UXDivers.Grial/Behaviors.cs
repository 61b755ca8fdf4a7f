// Stand-in for the UI kit's scroll-driven behaviours: ScrollViewScrollBehavior publishes how far
// its ScrollView has scrolled; each Animated* behaviour sets a property of the element it is
// attached to, from Start to End (times MultiplyValue) as Progress runs from ProgressStart to
// ProgressEnd, eased by Easing; a boolean one sets ValueBeforeThreshold until Progress reaches
// Threshold, then the opposite.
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

        public double ProgressEnd
        {
            get => Get<double>(ProgressEndProperty);
            set => SetValue(ProgressEndProperty, value);
        }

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

        public double? End
        {
            get => Get<double?>(EndProperty);
            set => SetValue(EndProperty, value);
        }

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

    public abstract class AnimatedBoolean : AnimatedBaseBehavior
    {
        public static readonly BindableProperty ThresholdProperty = Create<AnimatedBoolean>("Threshold", 0d);

        public static readonly BindableProperty ValueBeforeThresholdProperty = Create<AnimatedBoolean>("ValueBeforeThreshold", false);

        public double Threshold
        {
            get => Get<double>(ThresholdProperty);
            set => SetValue(ThresholdProperty, value);
        }

        protected override void Apply(VisualElement element)
        {
            bool before = Get<bool>(ValueBeforeThresholdProperty);
            Set(element, Get<double>(ProgressProperty) < Threshold ? before : !before);
        }

        protected abstract void Set(VisualElement element, bool value);
    }

    public class AnimatedInputTransparent : AnimatedBoolean
    {
        protected override void Set(VisualElement element, bool value) => element.InputTransparent = value;
    }

    /// <summary>
    /// Sets the boolean property TargetProperty of the element.
    /// </summary>
    public class AnimatedCustomBooleanProperty : AnimatedBoolean
    {
        public static readonly BindableProperty TargetPropertyProperty = Create<AnimatedCustomBooleanProperty>("TargetProperty", null, typeof(BindableProperty));

        protected override void Set(VisualElement element, bool value)
        {
            var target = Get<BindableProperty>(TargetPropertyProperty);
            if (target != null)
            {
                element.SetValue(target, value);
            }
        }
    }

    /// <summary>
    /// Colours the element's background from Start to End as Progress runs from 0 to 1; when
    /// symmetric, a negative Progress counts as the same distance.
    /// </summary>
    public class AnimatedBackgroundColor : AnimatedBaseBehavior
    {
        public static readonly BindableProperty StartProperty = Create<AnimatedBackgroundColor>("Start", Color.Default);

        public static readonly BindableProperty EndProperty = Create<AnimatedBackgroundColor>("End", Color.Default);

        public static readonly BindableProperty IsSymmetricProperty = Create<AnimatedBackgroundColor>("IsSymmetric", false);

        public Color Start
        {
            get => Get<Color>(StartProperty);
            set => SetValue(StartProperty, value);
        }

        public Color End
        {
            get => Get<Color>(EndProperty);
            set => SetValue(EndProperty, value);
        }

        public bool IsSymmetric
        {
            get => Get<bool>(IsSymmetricProperty);
            set => SetValue(IsSymmetricProperty, value);
        }

        protected override void Apply(VisualElement element)
        {
            double progress = Get<double>(ProgressProperty);
            double share = Math.Clamp(IsSymmetric ? Math.Abs(progress) : progress, 0, 1);
            Color start = Start, end = End;
            element.BackgroundColor = new Color(
                start.R + (end.R - start.R) * share,
                start.G + (end.G - start.G) * share,
                start.B + (end.B - start.B) * share,
                start.A + (end.A - start.A) * share);
        }
    }

    public enum EasingType
    {
        Linear,
        CubicInOut,
        CubicOut
    }
}
