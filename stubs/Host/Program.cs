// The phone stand-in's program: starts the app (or, given a page type, that page as the root)
// and prints each page that comes on the screen, until it is ended.
using System;

namespace Host
{
    static class Program
    {
        static void Main(string[] args)
        {
            Screen.Output = Console.Out;
            Type rootPage = args.Length > 0 ? typeof(lantavik.App).Assembly.GetType(args[0], true) : null;
            UiThread.Post(() => Phone.Start(rootPage: rootPage));
            UiThread.Run();
        }
    }
}
