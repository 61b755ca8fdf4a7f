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

        /// <summary>
        /// Waits, on the animations' real-time clock, until the condition holds on the UI thread.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            var end = DateTime.UtcNow.AddSeconds(10);
            while (!On(condition) && DateTime.UtcNow < end)
            {
                System.Threading.Thread.Sleep(20);
            }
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

        /// <summary>
        /// Opens the gallery's menu and taps the entry of that name, as a user does.
        /// </summary>
        public static Page Open(string name)
        {
            Do(() => ((FlyoutPage)Application.Current.MainPage).IsPresented = true);
            Tap(name);
            return Screen;
        }

        /// <summary>
        /// The texts on the screen, a line each, in outline order.
        /// </summary>
        public static string Texts => string.Join("\n", Text.Split('\n').Select(line => line.Trim()));

        public static Label Label(string text) => Find<Label>(label => label.Text == text);

        public static Button Button(string text) => Find<Button>(button => button.Text == text);

        /// <summary>
        /// Taps the element as the user's finger does (a button is clicked, a list row tapped).
        /// </summary>
        public static void Tap(Element element) => Do(() => Touch.Tap(element));

        /// <summary>
        /// Taps what shows this text on the screen.
        /// </summary>
        public static void Tap(string text) => Do(() => Touch.Tap(Touch.Find(text)));

        /// <summary>
        /// Drags the first carousel on the screen by this many pages, as the user's finger does.
        /// </summary>
        public static void Swipe(double pages) => Do(() => Touch.Swipe(pages));

        public static void Back() => Do(Touch.Back);

        /// <summary>
        /// Types into the entry that shows this placeholder.
        /// </summary>
        public static void Type(string placeholder, string text) => Do(() => ((Entry)Touch.Find(placeholder)).Text = text);

        /// <summary>
        /// Starts the app with the server's seed fresh and signs the user in from the sign-in form.
        /// </summary>
        public static App SignIn(string user = "somchai", string password = "lesson123")
        {
            Server.Fresh();
            var app = Phone.Start();
            SignInAs(user, password);
            return app;
        }

        /// <summary>
        /// Fills the sign-in form on the screen and taps Login.
        /// </summary>
        public static void SignInAs(string user, string password)
        {
            Type("Email or Username", user);
            Type("Password", password);
            Tap("Login");
        }

        static IEnumerable<Element> Descendants(Element element) => Touch.Visible(element);
    }
}
