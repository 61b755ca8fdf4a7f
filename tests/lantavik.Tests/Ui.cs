using System;
using System.Collections.Generic;
using System.Linq;
using Host;
using Xamarin.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace lantavik.Tests
{
    /// <summary>
    /// A user's hands on the phone stand-in: each call runs on the UI thread, then waits until
    /// the work it started is done.
    /// </summary>
    static class Ui
    {
        public static T On<T>(Func<T> function)
        {
            var result = UiThread.Invoke(function);
            UiThread.WaitIdle();
            return result;
        }

        public static void Do(Action action)
        {
            UiThread.Invoke(action);
            UiThread.WaitIdle();
        }

        public static Page Screen => On(() => Host.Screen.Current);

        /// <summary>
        /// The outline of the page on the screen.
        /// </summary>
        public static string Text => On(() => Host.Screen.Outline(Host.Screen.Current));

        /// <summary>
        /// The visible elements of the type under the element, in order.
        /// </summary>
        public static List<T> All<T>(Element root) where T : Element
        {
            return On(() => Descendants(root).OfType<T>().ToList());
        }

        /// <summary>
        /// The first visible element of the type on the screen that matches.
        /// </summary>
        public static T Find<T>(Func<T, bool> match = null) where T : Element
        {
            return On(() => Descendants(Host.Screen.Current).OfType<T>().First(element => match == null || match(element)));
        }

        public static Label Label(string text) => Find<Label>(label => label.Text == text);

        public static Button Button(string text) => Find<Button>(button => button.Text == text);

        public static void Click(Button button) => Do(() => ((IButtonController)button).SendClicked());

        /// <summary>
        /// Taps the view: its own tap recognizers, else those of the nearest view above it.
        /// </summary>
        public static void Tap(View view)
        {
            Do(() =>
            {
                for (Element element = view; element != null; element = element.Parent)
                {
                    var taps = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                    if (taps?.Count > 0)
                    {
                        taps.ForEach(tap => tap.SendTapped((View)element));
                        return;
                    }
                }
                throw new InvalidOperationException("Nothing to tap.");
            });
        }

        static IEnumerable<Element> Descendants(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            yield return element;
            foreach (var child in Host.Screen.Children(element))
            {
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }
    }
}
