// Stand-in for the animation library: animations of a target element, run with Xamarin.Forms'
// own view animations, the storyboard that runs them one after another, and the trigger action
// that starts one.
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamanimation
{
    public abstract class AnimationBase : BindableObject
    {
        public VisualElement Target { get; set; }

        /// <summary>
        /// The target, given as the element itself.
        /// </summary>
        public VisualElement TargetName { get => Target; set => Target = value; }

        /// <summary>
        /// Length in milliseconds, as text.
        /// </summary>
        public string Duration { get; set; } = "1000";

        public Task Begin()
        {
            return BeginAnimation();
        }

        protected uint DurationMilliseconds => Convert.ToUInt32(Duration);

        protected abstract Task BeginAnimation();
    }

    public class TranslateToAnimation : AnimationBase
    {
        public double TranslateX { get; set; }

        public double TranslateY { get; set; }

        protected override Task BeginAnimation()
        {
            return Target.TranslateTo(TranslateX, TranslateY, DurationMilliseconds);
        }
    }

    /// <summary>
    /// Runs its animations one after another, in order; those that finish at once all run before
    /// Begin returns.
    /// </summary>
    [ContentProperty(nameof(Animations))]
    public class StoryBoard : AnimationBase
    {
        public Collection<AnimationBase> Animations { get; } = new Collection<AnimationBase>();

        protected override async Task BeginAnimation()
        {
            foreach (var animation in Animations)
            {
                await animation.Begin();
            }
        }
    }

    public class FadeToAnimation : AnimationBase
    {
        public double Opacity { get; set; }

        protected override Task BeginAnimation()
        {
            return Target.FadeTo(Opacity, DurationMilliseconds);
        }
    }

    public class FadeInAnimation : AnimationBase
    {
        protected override Task BeginAnimation()
        {
            return Target.FadeTo(1, DurationMilliseconds);
        }
    }

    public class ScaleToAnimation : AnimationBase
    {
        public double Scale { get; set; }

        protected override Task BeginAnimation()
        {
            return Target.ScaleTo(Scale, DurationMilliseconds);
        }
    }

    public class RotateToAnimation : AnimationBase
    {
        public double Rotation { get; set; }

        protected override Task BeginAnimation()
        {
            return Target.RotateTo(Rotation, DurationMilliseconds);
        }
    }

    /// <summary>
    /// Swings the target in about its vertical axis, from edge on to facing the user.
    /// </summary>
    public class TurnstileInAnimation : AnimationBase
    {
        protected override Task BeginAnimation()
        {
            Target.RotationY = -90;
            Target.Opacity = 1;
            return Target.RotateYTo(0, DurationMilliseconds);
        }
    }

    /// <summary>
    /// Starts its animation when the trigger fires, without waiting for it to end.
    /// </summary>
    public class BeginAnimation : TriggerAction<VisualElement>
    {
        public AnimationBase Animation { get; set; }

        protected override void Invoke(VisualElement sender)
        {
            Animation.Begin();
        }
    }
}
