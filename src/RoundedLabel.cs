using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A label on a rounded background, such as a form's validation message; its look comes from
    /// its style.
    /// </summary>
    public class RoundedLabel : Label
    {
    }
}
