/*
 * Sets up the application and defines the XAML helpers it uses: animation trigger actions, value
 * converters and a resource lookup. The App constructor wires the translation resource manager,
 * loads the XAML resources and shows the login page. Each lifecycle event then goes to whichever
 * page is on top, if that page implements IAppStateAware. AnimationWrapper and the two translate
 * animations let Grial triggers start Xamanimation animations through Execute. The three
 * converters turn a bound value into one element, a list of fixed-size groups, or indexed copies,
 * and each reads its count from the converter parameter as an int or a numeric string.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using lantavik.Controls.Util;
using lantavik.Services;
using Xamanimation;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace lantavik
{
    /// <summary>
    /// The application: its resources, its first page, and the lifecycle handed on to the page
    /// on top.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            // Set before InitializeComponent so that any translation lookups made while the
            // application XAML loads already have a resource manager to read from.
            UXDivers.Grial.TranslateExtension.ResourceManager = Resx.AppResources.ResourceManager;
            InitializeComponent();

            // The login page becomes the root, and PageOnTop starts its search from whatever
            // MainPage is at the time of each lifecycle event.
            MainPage = new Main.LoginPage();
        }

        protected override void OnStart()
        {
            // The null-conditional skips the hook when the top page does not implement
            // IAppStateAware.
            PageOnTop()?.onStartApplicationAsync();
        }

        protected override void OnSleep()
        {
            PageOnTop()?.onSleepApplicationAsync();
        }

        protected override void OnResume()
        {
            PageOnTop()?.onResumeApplicationAsync();
        }

        /// <summary>
        /// The top modal page, else the current page of the navigation, when it follows the
        /// application's state. Its hooks may return a null Task, so they are not awaited.
        /// </summary>
        static IAppStateAware PageOnTop()
        {
            var navigation = Current.MainPage.Navigation;
            // Search order is the last modal page, then the last page on the navigation stack,
            // then MainPage itself, so a modal shown over a navigation stack receives the events
            // first.
            var page = navigation.ModalStack.LastOrDefault() ?? navigation.NavigationStack.LastOrDefault() ?? Current.MainPage;
            // A page that does not implement the interface yields null, which the lifecycle
            // handlers treat as nothing to notify.
            return page as IAppStateAware;
        }
    }

    /// <summary>
    /// Lets animations declared as XAML children of the wrapper be added straight to Animations.
    /// </summary>
    [ContentProperty("Animations")]
    public class AnimationWrapper : UXDivers.Grial.ITriggerAction
    {
        public AnimationWrapper() { Animations = new Collection<AnimationBase>(); }

        public Collection<AnimationBase> Animations { get; set; }

        public Task Execute()
        {
            // All animations start together, and the task finishes when the last one does, or at
            // once if the collection is empty.
            return Task.WhenAll(Animations.Select(x => x.Begin()));
        }
    }

    public class TranslateXAnimation : TranslateToAnimation, UXDivers.Grial.ITriggerAction
    {
        public Task Execute()
        {
            return BeginAnimation();
        }

        protected override Task BeginAnimation()
        {
            // Sets the animation's Y destination to the element's current Y translation, so only
            // the X translation changes.
            TranslateY = Target.TranslationY;
            return base.BeginAnimation();
        }
    }

    public class TranslateYAnimation : TranslateToAnimation, UXDivers.Grial.ITriggerAction
    {
        public Task Execute()
        {
            return BeginAnimation();
        }
        protected override Task BeginAnimation()
        {
            // Mirror of the X case: the X destination is pinned to the current X translation, so
            // only Y moves.
            TranslateX = Target.TranslationX;
            return base.BeginAnimation();
        }
    }
    public class ItemAtConverter : IValueConverter
    {
        /// <summary>
        /// Converts.
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Stays 0 when the parameter is missing, of another type, or not a number, because
            // TryParse also writes 0 when it fails.
            var index = 0;

            if (parameter is int)
            {
                index = (int)parameter;
            }
            else if (parameter is string sParam)
            {
                int.TryParse(sParam, out index);
            }

            if (value is IList iList)
            {
                // An index past the end gives null rather than throwing; for example, a three-item
                // list with parameter "5" returns null.
                if (iList.Count <= index)
                {
                    return default(object);
                }

                return iList[index];
            }

            // Values that are not lists pass through unchanged.
            return value;
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        /// <returns>The convert back.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    public class ListToGroupsConverter : IValueConverter
    {
        /// <summary>
        /// Converts.
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var number = 0;

            if (parameter is int)
            {
                number = (int)parameter;
            }
            else if (parameter is string sParam)
            {
                int.TryParse(sParam, out number);
            }


            // A count of zero or less, or a value that cannot be enumerated, returns the value
            // unchanged.
            if (number > 0)
            {
                if (value is IEnumerable enumerable)
                {
                    return GetElements(number, enumerable);
                }
            }

            return value;
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        /// <returns>The convert back.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Splits the elements, in order, into consecutive groups of groupSize, each wrapped in a
        /// Grouping, and only the last group may be shorter; for example, seven elements with
        /// groupSize 3 give groups of three, three and one.
        /// </summary>
        private Collection<object> GetElements(int groupSize, IEnumerable elements)
        {
            var result = new Collection<object>();

            int counter = 0;
            object[] group = null;

            foreach (var element in elements)
            {
                // New group
                if (counter == 0)
                {
                    // A fresh array for each group, so each Grouping keeps its own elements after
                    // the next group starts.
                    group = new object[groupSize];
                }

                // Save element
                group[counter] = element;

                // Increment counter
                counter = (counter + 1) % groupSize;

                // Complete group
                if (counter == 0)
                {
                    result.Add(new Grouping<object[]>(group));
                }
            }

            // Remaining
            if (counter > 0)
            {
                if (counter < groupSize)
                {
                    var rem = group;

                    group = new object[counter];

                    // Trims the trailing empty slots so the final group holds only the elements
                    // actually seen.
                    Array.Copy(rem, group, counter);
                }

                result.Add(new Grouping<object[]>(group));
            }

            // An empty sequence leaves this collection empty.
            return result;
        }
    }

    public class OneToManyConverter : IValueConverter
    {
        /// <summary>
        /// Converts.
        /// </summary>
        /// <returns>The convert.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var number = 0;

            if (parameter is int)
            {
                number = (int)parameter;
            }
            else if (parameter is string sParam)
            {
                int.TryParse(sParam, out number);
            }

            // For example, parameter 3 gives three tuples that pair the same value with indexes 0,
            // 1 and 2, all in an object array.
            if (number > 0)
            {
                var result = new object[number];

                for (int i = 0; i < number; i++)
                {
                    result[i] = new Tuple<object, int>(value, i);
                }

                return result;
            }

            // A count of zero or less, including an unparsed parameter, still yields one tuple
            // with index 0, here in a typed tuple array.
            return new Tuple<object, int>[] { new Tuple<object, int>(value, 0) };
        }

        /// <summary>
        /// Converts back.
        /// </summary>
        /// <returns>The convert back.</returns>
        /// <param name="value">Value.</param>
        /// <param name="targetType">Target type.</param>
        /// <param name="parameter">Parameter.</param>
        /// <param name="culture">Culture.</param>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Resource helper.
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// Finds the resource by key.
        /// </summary>
        /// <returns>The resource.</returns>
        /// <param name="resourceKey">Resource key.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public static T FindResource<T>(string resourceKey)
        {
            // Returns default of T when there is no running application or resource dictionary,
            // when the key is absent, or when the resource is neither a T nor an OnPlatform of T.
            if (Application.Current?.Resources != null)
            {
                if (Application.Current.Resources.TryGetValue(resourceKey, out object resource))
                {
                    if (resource is T)
                    {
                        return (T)resource;
                    }
                    else if (resource is OnPlatform<T> onPlatform)
                    {
                        // The explicit cast goes through OnPlatform's conversion operator, which
                        // picks the value set for the current platform.
                        return (T)onPlatform;
                    }
                }
            }

            return default;
        }
    }
}
