// Stand-in for the UI kit's loop behaviours: while IsRunning, a loop behaviour repeats its step on
// the element it is attached to, on a timer; PulseLoop's step grows the element a little, and the
// next one brings it back.
using System;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public abstract class LoopBehaviorBase : Behavior<VisualElement>
    {
        public static readonly BindableProperty IsRunningProperty =
            BindableProperty.Create(nameof(IsRunning), typeof(bool), typeof(LoopBehaviorBase), false,
                propertyChanged: (bindable, oldValue, newValue) => ((LoopBehaviorBase)bindable).Loop());

        VisualElement element;
        bool looping;

        public bool IsRunning
        {
            get => (bool)GetValue(IsRunningProperty);
            set => SetValue(IsRunningProperty, value);
        }

        protected override void OnAttachedTo(VisualElement bindable)
        {
            base.OnAttachedTo(bindable);
            element = bindable;
            Loop();
        }

        protected override void OnDetachingFrom(VisualElement bindable)
        {
            element = null;
            base.OnDetachingFrom(bindable);
        }

        void Loop()
        {
            if (looping || element == null || !IsRunning)
            {
                return;
            }

            looping = true;
            Device.StartTimer(TimeSpan.FromMilliseconds(600), () =>
            {
                looping = element != null && IsRunning;
                if (looping)
                {
                    Step(element);
                }
                return looping;
            });
        }

        protected abstract void Step(VisualElement element);
    }

    public class PulseLoop : LoopBehaviorBase
    {
        protected override void Step(VisualElement element) => element.Scale = element.Scale > 1 ? 1 : 1.2;
    }
}
