// Stand-in for the UI kit's e-mail validator: a behavior that tells, as the entry's text changes,
// whether it holds an e-mail address. An empty entry counts as valid, so no error shows before
// the user types.
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public class EmailValidatorBehavior : Behavior<Entry>
    {
        public static readonly BindableProperty IsValidProperty =
            BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(EmailValidatorBehavior), true);

        static readonly Regex Email = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            private set => SetValue(IsValidProperty, value);
        }

        protected override void OnAttachedTo(Entry entry)
        {
            base.OnAttachedTo(entry);
            entry.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnTextChanged;
            base.OnDetachingFrom(entry);
        }

        void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            IsValid = string.IsNullOrEmpty(e.NewTextValue) || Email.IsMatch(e.NewTextValue);
        }
    }
}
