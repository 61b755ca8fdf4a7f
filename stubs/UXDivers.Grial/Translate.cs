// Stand-in for the UI kit's Translate markup extension: a binding to the app's string for the
// key, read from the resources that the app hands in; a key that they don't hold shows as itself.
// A converter, when given, converts the string.
using System;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace UXDivers.Grial
{
    [ContentProperty(nameof(Key))]
    public class TranslateExtension : IMarkupExtension<Binding>
    {
        /// <summary>
        /// The app's strings.
        /// </summary>
        public static ResourceManager ResourceManager { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// How the value is given: always as a binding here.
        /// </summary>
        public TranslateExtensionMode Mode { get; set; }

        /// <summary>
        /// Converts the string before it is shown, e.g. to upper case.
        /// </summary>
        public IValueConverter Converter { get; set; }

        /// <summary>
        /// The string for the key in the current UI culture.
        /// </summary>
        public string Text => ResourceManager?.GetString(Key) ?? Key;

        public Binding ProvideValue(IServiceProvider serviceProvider)
        {
            return new Binding(nameof(Text), converter: Converter, source: this);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
    }

    public enum TranslateExtensionMode
    {
        Binding
    }
}
