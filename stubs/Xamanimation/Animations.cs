// Stand-in for the animation library: animations of a target element, run with Xamarin.Forms'
// own view animations.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamanimation
{
    public abstract class AnimationBase : BindableObject
    {
        public VisualElement Target { get; set; }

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
}
