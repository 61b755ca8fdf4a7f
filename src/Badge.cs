namespace lantavik
{
    /// <summary>
    /// A short text, such as a count, on a small rounded tag; it hides while it has no text.
    /// </summary>
    public class Badge : Tag
    {
        public Badge()
        {
            IsVisible = false;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(Text))
            {
                IsVisible = !string.IsNullOrEmpty(Text);
            }
        }
    }
}
