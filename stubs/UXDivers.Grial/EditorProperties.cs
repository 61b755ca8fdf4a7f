// Stand-in for the UI kit's editor properties: the placeholder that an editor shows while empty.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public static class EditorProperties
    {
        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.CreateAttached("Placeholder", typeof(string), typeof(EditorProperties), null,
                propertyChanged: (bindable, oldValue, newValue) => ((Editor)bindable).Placeholder = (string)newValue);

        public static string GetPlaceholder(BindableObject editor) => (string)editor.GetValue(PlaceholderProperty);

        public static void SetPlaceholder(BindableObject editor, string value) => editor.SetValue(PlaceholderProperty, value);
    }
}
