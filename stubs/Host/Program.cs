// The phone stand-in's program: starts the app (or, given a page type, that page as the root),
// prints each page that comes on the screen, and takes the user's input from standard input,
// a line at a time. The app's properties are kept from one run to the next: ending the program
// sends the app to the background, and the app saves them.
//   tap TEXT            taps what shows TEXT (a label, a button or toolbar item, an entry's
//                       placeholder); tap TEXT #N taps the N-th of them
//   type FIELD = TEXT   types TEXT into the entry whose placeholder is FIELD
//   hold TEXT = ACTION  holds the list row that shows TEXT and chooses ACTION from its menu
//   toggle N            flips the N-th switch on the screen
//   pick ITEM           chooses ITEM in the picker on the screen that lists it
//   swipe N             drags the first carousel on the screen by N pages (negative: back)
//   back                presses the back button
//   menu                opens or closes the menu of a page with one (the drawer's button)
//   show                prints the screen again
//   sleep, resume       sends the app to the background and back
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Host
{
    static class Program
    {
        static PosixSignalRegistration[] ending;

        static void Main(string[] args)
        {
            Screen.Output = Console.Out;
            Type rootPage = args.Length > 0 ? typeof(lantavik.App).Assembly.GetType(args[0], true) : null;
            UiThread.Post(() =>
            {
                Phone.Start(keepStorage: true, rootPage: rootPage);
                new System.Threading.Thread(ReadInput) { IsBackground = true }.Start();
            });
            // Ending the program (Ctrl+C) first sends the app to the background, as leaving it
            // does on a phone, and the app saves its properties.
            ending = new[] { PosixSignal.SIGINT, PosixSignal.SIGTERM }
                .Select(signal => PosixSignalRegistration.Create(signal, context => UiThread.Invoke(() => Application.Current.SendSleep())))
                .ToArray();
            UiThread.Run();
        }

        static void ReadInput()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string input = line.Trim();
                UiThread.Post(() =>
                {
                    try
                    {
                        Command(input);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                });
            }
        }

        static void Command(string input)
        {
            string verb = input.Split(' ')[0];
            string rest = input.Substring(verb.Length).Trim();
            switch (verb)
            {
                case "tap":
                    var nth = Regex.Match(rest, @"^(.*) #(\d+)$");
                    Touch.Tap(nth.Success ? Touch.Find(nth.Groups[1].Value, int.Parse(nth.Groups[2].Value)) : Touch.Find(rest));
                    break;
                case "type":
                    int equals = rest.IndexOf('=');
                    ((Entry)Touch.Find(rest.Substring(0, equals).Trim())).Text = rest.Substring(equals + 1).Trim();
                    break;
                case "hold":
                    int separator = rest.IndexOf('=');
                    Touch.Hold(Touch.Find(rest.Substring(0, separator).Trim()), rest.Substring(separator + 1).Trim());
                    break;
                case "toggle":
                    Touch.Tap(Touch.Visible(Screen.Current).OfType<Switch>().ElementAt(int.Parse(rest) - 1));
                    break;
                case "pick":
                    var list = Touch.Visible(Screen.Current).OfType<Picker>().First(picker => picker.Items.Contains(rest));
                    list.SelectedIndex = list.Items.IndexOf(rest);
                    break;
                case "swipe":
                    Touch.Swipe(double.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                case "back":
                    Touch.Back();
                    break;
                case "menu":
                    var flyout = (FlyoutPage)Application.Current.MainPage;
                    flyout.IsPresented = !flyout.IsPresented;
                    break;
                case "show":
                    Console.Write(Screen.Outline(Screen.Current));
                    break;
                case "sleep":
                    Application.Current.SendSleep();
                    break;
                case "resume":
                    Application.Current.SendResume();
                    break;
                default:
                    Console.WriteLine("tap TEXT [#N] | type FIELD = TEXT | hold TEXT = ACTION | toggle N | pick ITEM | swipe N | back | menu | show | sleep | resume");
                    break;
            }
        }
    }
}
