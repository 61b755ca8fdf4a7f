// Stand-in for the UI kit's PickerProperties: the attached border style of a Picker. Nothing
// draws it here; it holds its value for the picker it is set on.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public static class PickerProperties
    {
        public static readonly BindableProperty BorderStyleProperty =
            BindableProperty.CreateAttached("BorderStyle", typeof(BorderStyle), typeof(PickerProperties), BorderStyle.None);

        public static BorderStyle GetBorderStyle(BindableObject picker) => (BorderStyle)picker.GetValue(BorderStyleProperty);

        public static void SetBorderStyle(BindableObject picker, BorderStyle value) => picker.SetValue(BorderStyleProperty, value);
    }
}
