// Stand-in for the UI kit's gradients: the stops and direction of a background gradient, held
// as data (no renderer draws them here).
using System.Collections.Generic;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    [ContentProperty(nameof(Colors))]
    public abstract class Gradient
    {
        public IList<GradientColor> Colors { get; } = new List<GradientColor>();
    }

    public class LinearGradient : Gradient
    {
        /// <summary>
        /// Direction in degrees.
        /// </summary>
        public double Angle { get; set; }
    }

    public class GradientColor
    {
        public Color Color { get; set; }

        public double Opacity { get; set; } = 1;

        public double Position { get; set; }
    }

    public enum BorderStyle
    {
        None,
        RoundRect,
        Solid,
        RoundedBoth
    }
}
