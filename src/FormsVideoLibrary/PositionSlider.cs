using System;
using Xamarin.Forms;

namespace FormsVideoLibrary
{
    /// <summary>
    /// A slider over the length of a video. Position follows the slider when it is dragged, and
    /// moving Position moves the slider; Position keeps a value beyond the slider's range, so
    /// it can be set before the length is known.
    /// </summary>
    public class PositionSlider : Slider
    {
        public static readonly BindableProperty DurationProperty =
            BindableProperty.Create(nameof(Duration), typeof(TimeSpan), typeof(PositionSlider), TimeSpan.Zero,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    var slider = (PositionSlider)bindable;
                    slider.Maximum = Math.Max(1, ((TimeSpan)newValue).TotalSeconds);
                    slider.MoveTo(slider.Position);
                });

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(TimeSpan), typeof(PositionSlider), TimeSpan.Zero, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((PositionSlider)bindable).MoveTo((TimeSpan)newValue));

        bool moving;

        public PositionSlider()
        {
            ValueChanged += (sender, e) =>
            {
                if (!moving)
                {
                    Position = TimeSpan.FromSeconds(e.NewValue);
                }
            };
        }

        public TimeSpan Duration
        {
            get => (TimeSpan)GetValue(DurationProperty);
            set => SetValue(DurationProperty, value);
        }

        public TimeSpan Position
        {
            get => (TimeSpan)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        void MoveTo(TimeSpan position)
        {
            moving = true;
            Value = position.TotalSeconds;
            moving = false;
        }
    }
}
