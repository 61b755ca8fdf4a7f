/*
 * A walkthrough step page whose settings are plain bindable properties for its page to bind to.
 * WalkthroughBasePage drives its lifecycle through the three internal Send methods. When the
 * walkthrough first shows, it sends SendItemInitialized to every step. Then, on each step change,
 * it sends ItemDisappearing to the outgoing step before ItemAppearing to the incoming one.
 */
using System;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A step of a walkthrough: the texts, icon, colours and image that its page sets, and the
    /// events that start the step's animations as it comes and goes.
    /// </summary>
    public class WalkthroughBaseStepItemTemplate : ContentPage
    {
        /// <summary>
        /// No property here has a change callback, so setting one only updates whatever is bound to
        /// it.
        /// </summary>
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(string), typeof(WalkthroughBaseStepItemTemplate), null);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(WalkthroughBaseStepItemTemplate), null);

        public static readonly BindableProperty IconTextProperty =
            BindableProperty.Create(nameof(IconText), typeof(string), typeof(WalkthroughBaseStepItemTemplate), null);

        public static readonly BindableProperty IconColorProperty =
            BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(WalkthroughBaseStepItemTemplate), Color.Default);

        public static readonly BindableProperty ButtonTextProperty =
            BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(WalkthroughBaseStepItemTemplate), null);

        public static readonly BindableProperty ButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(ButtonBackgroundColor), typeof(Color), typeof(WalkthroughBaseStepItemTemplate), Color.Default);

        public static readonly BindableProperty StepBackgroundImageProperty =
            BindableProperty.Create(nameof(StepBackgroundImage), typeof(ImageSource), typeof(WalkthroughBaseStepItemTemplate), null);

        /// <summary>
        /// Once, when the walkthrough first shows: the step's elements are set as they stand
        /// before it comes in.
        /// </summary>
        public event EventHandler ItemInitialized;

        /// <summary>
        /// Raised each time this step becomes the shown step. It is also raised when the
        /// walkthrough reappears while this step is current.
        /// </summary>
        public event EventHandler ItemAppearing;

        /// <summary>
        /// Raised on the outgoing step just before the incoming step's ItemAppearing. When the
        /// walkthrough reappears on the same step, that step gets ItemDisappearing and then
        /// ItemAppearing in turn.
        /// </summary>
        public event EventHandler ItemDisappearing;

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string IconText
        {
            get => (string)GetValue(IconTextProperty);
            set => SetValue(IconTextProperty, value);
        }

        public Color IconColor
        {
            get => (Color)GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }

        public string ButtonText
        {
            get => (string)GetValue(ButtonTextProperty);
            set => SetValue(ButtonTextProperty, value);
        }

        public Color ButtonBackgroundColor
        {
            get => (Color)GetValue(ButtonBackgroundColorProperty);
            set => SetValue(ButtonBackgroundColorProperty, value);
        }

        public ImageSource StepBackgroundImage
        {
            get => (ImageSource)GetValue(StepBackgroundImageProperty);
            set => SetValue(StepBackgroundImageProperty, value);
        }

        /// <summary>
        /// Handlers run synchronously inside the call. A step with no subscribers ignores the call,
        /// because of the null-conditional invoke.
        /// </summary>
        internal void SendItemInitialized() => ItemInitialized?.Invoke(this, EventArgs.Empty);

        internal void SendItemAppearing() => ItemAppearing?.Invoke(this, EventArgs.Empty);

        internal void SendItemDisappearing() => ItemDisappearing?.Invoke(this, EventArgs.Empty);
    }
}
