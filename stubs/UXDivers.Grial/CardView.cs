// Stand-in for the UI kit's CardView: a Grid shown as a card with rounded corners (no renderer
// draws the corners here).
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class CardView : Grid
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(CardView), 0d);

        public double CornerRadius
        {
            get => (double)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }
}
