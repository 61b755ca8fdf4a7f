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

    /// <summary>
    /// A gradient out from a centre; the centre is given as a share of the view's size.
    /// </summary>
    public class RadialGradient : Gradient
    {
        public double Radius { get; set; }

        public RadiusType RadiusType { get; set; }

        public double CenterX { get; set; }

        public double CenterY { get; set; }
    }

    /// <summary>
    /// Whether a radius is in units, or a share of the view's size.
    /// </summary>
    public enum RadiusType
    {
        Proportional,
        Absolute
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
