/*
 * Shows a rating as one line of star characters in a label. Changing either bindable property
 * redraws the whole line, and the constructor draws it once for the default values.
 */
using System;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A row of Max stars, filled up to Value to the nearest half star.
    /// </summary>
    public class Rating : ContentView
    {
        /// <summary>
        /// Defaults to five stars; a change to either property redraws through OnRatingChanged.
        /// </summary>
        public static readonly BindableProperty MaxProperty =
            BindableProperty.Create(nameof(Max), typeof(int), typeof(Rating), 5, propertyChanged: OnRatingChanged);

        public static readonly BindableProperty ValueProperty =
            BindableProperty.Create(nameof(Value), typeof(double), typeof(Rating), 0d, propertyChanged: OnRatingChanged);

        readonly Label stars = new Label();

        public Rating()
        {
            // A dynamic resource, so the star colour follows later changes to the theme resource.
            stars.SetDynamicResource(Label.TextColorProperty, "RatingsColor");
            Content = stars;
            // Needed because default values never fire propertyChanged, so without it the label
            // would start empty.
            ShowStars();
        }

        public int Max
        {
            get => (int)GetValue(MaxProperty);
            set => SetValue(MaxProperty, value);
        }

        public double Value
        {
            get => (double)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        static void OnRatingChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((Rating)bindable).ShowStars();
        }

        void ShowStars()
        {
            // A negative Max counts as zero, so the row is then empty rather than throwing on a
            // negative repeat count.
            int max = Math.Max(Max, 0);
            // Counts half stars after clamping to 0..max. With Max 5 and Value 3.7, 7.4 rounds to
            // 7. Math.Round rounds halves to even, so Value 1.25 gives 2.5, which becomes 2.
            int halves = (int)Math.Round(Math.Clamp(Value, 0, max) * 2);
            // Seven halves give three full stars, one half star and 5 - 4 = 1 empty star, always
            // Max symbols in all.
            stars.Text = new string('★', halves / 2) + (halves % 2 == 1 ? "⯨" : "") + new string('☆', max - (halves + 1) / 2);
        }
    }
}
