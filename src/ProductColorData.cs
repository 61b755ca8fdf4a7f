using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A colour a product comes in.
    /// </summary>
    public class ProductColorData
    {
        public Color Color { get; set; }
    }
}
