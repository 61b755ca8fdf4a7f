// Stand-in for the UI kit's orientation values: a binding to the value given for the device's
// idiom and orientation, else for the orientation, else the Default. When none is given the
// binding carries no value and the target keeps its own default.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace UXDivers.Grial
{
    public abstract class OnOrientation<T> : IMarkupExtension<Binding>
    {
        readonly Dictionary<string, T> values = new Dictionary<string, T>();

        public T Default { get => Get(); set => Set(value); }

        public T Portrait { get => Get(); set => Set(value); }

        public T Landscape { get => Get(); set => Set(value); }

        public T PortraitPhone { get => Get(); set => Set(value); }

        public T LandscapePhone { get => Get(); set => Set(value); }

        public T PortraitTablet { get => Get(); set => Set(value); }

        public T LandscapeTablet { get => Get(); set => Set(value); }

        /// <summary>
        /// The value for the device as it is now; null when none applies.
        /// </summary>
        public object Value
        {
            get
            {
                string orientation = Device.Info.CurrentOrientation.IsLandscape() ? "Landscape" : "Portrait";
                string idiom = Device.Idiom == TargetIdiom.Tablet ? "Tablet" : Device.Idiom == TargetIdiom.Desktop ? "Desktop" : "Phone";

                foreach (var name in new[] { orientation + idiom, orientation, nameof(Default) })
                {
                    if (values.TryGetValue(name, out T value))
                    {
                        return value;
                    }
                }

                return null;
            }
        }

        public Binding ProvideValue(IServiceProvider serviceProvider)
        {
            return new Binding(nameof(Value), source: this);
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);

        protected T Get([CallerMemberName] string name = null) => values.TryGetValue(name, out T value) ? value : default;

        protected void Set(T value, [CallerMemberName] string name = null) => values[name] = value;
    }

    public class OnOrientationDouble : OnOrientation<double>
    {
    }

    public class OnOrientationInt : OnOrientation<int>
    {
        public int PortraitDesktop { get => Get(); set => Set(value); }

        public int LandscapeDesktop { get => Get(); set => Set(value); }
    }

    public class OnOrientationBool : OnOrientation<bool>
    {
    }

    public class OnOrientationThickness : OnOrientation<Thickness>
    {
    }

    public class OnOrientationLayoutOptions : OnOrientation<LayoutOptions>
    {
    }
}
