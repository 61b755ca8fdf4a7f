using System.Threading.Tasks;
using Xamanimation;

namespace lantavik
{
    /// <summary>
    /// Sets the target's values at once, before a step's animations bring them back; only the
    /// values given are set.
    /// </summary>
    public class Reset : AnimationBase
    {
        public double? Opacity { get; set; }

        public double? Scale { get; set; }

        public double? Rotation { get; set; }

        public double? TranslateX { get; set; }

        public double? TranslateY { get; set; }

        protected override Task BeginAnimation()
        {
            Target.Opacity = Opacity ?? Target.Opacity;
            Target.Scale = Scale ?? Target.Scale;
            Target.Rotation = Rotation ?? Target.Rotation;
            Target.TranslationX = TranslateX ?? Target.TranslationX;
            Target.TranslationY = TranslateY ?? Target.TranslationY;
            return Task.CompletedTask;
        }
    }
}
