// Part of the stand-in for the phone platform: what is on the screen. It finds the page shown
// (the top popup, else the top modal page, else the current page of the main page), tells
// pages when they appear and disappear, gives their video players a device player, and prints
// each new page as a text outline: its toolbar's (items), then labels as they read, [entries],
// (buttons), <switches> and {pickers}.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Host
{
    public static class Screen
    {
        /// <summary>
        /// Where each new page's outline is printed; none when null.
        /// </summary>
        public static TextWriter Output { get; set; }

        /// <summary>
        /// The page on the screen.
        /// </summary>
        public static Page Current { get; private set; }

        /// <summary>
        /// Forgets the page of an app that has ended: it gets no Disappearing.
        /// </summary>
        public static void Clear()
        {
            Current = null;
        }

        /// <summary>
        /// Looks at the screen again after the UI thread's work.
        /// </summary>
        public static void Update()
        {
            var page = PageOnScreen();
            while (page != Current)
            {
                var previous = Current;
                Current = page;
                previous?.SendDisappearing();
                if (page != null)
                {
                    // Shown by the platform with the pages around it: the alerts they asked for
                    // until now come up.
                    foreach (var shown in Around(page))
                    {
                        shown.IsPlatformEnabled = true;
                    }
                    page.SendAppearing();
                    VideoPlayback.AttachAll(page);
                    Output?.Write(Outline(page));
                }
                page = PageOnScreen();
            }
        }

        static Page PageOnScreen()
        {
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (popup != null)
            {
                return popup;
            }

            var main = Application.Current?.MainPage;
            var modal = main?.Navigation.ModalStack.LastOrDefault();
            return Shown(modal ?? main);
        }

        /// <summary>
        /// The page a container page shows.
        /// </summary>
        static Page Shown(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout:
                    return flyout.IsPresented ? Shown(flyout.Flyout) : Shown(flyout.Detail);
                case NavigationPage navigation:
                    return Shown(navigation.CurrentPage);
                case TabbedPage tabbed:
                    return Shown(tabbed.CurrentPage);
                default:
                    return page;
            }
        }

        /// <summary>
        /// The page's title and toolbar items, then the text of each visible label, entry and
        /// button, indented by depth.
        /// </summary>
        public static string Outline(Page page)
        {
            var text = new StringBuilder();
            text.AppendLine("== " + (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title) + " ==");
            foreach (var item in ToolbarItems(page))
            {
                text.AppendLine("(" + Shown(ToolbarText(item)) + ")");
            }
            Walk(page, 0, text);
            return text.ToString();
        }

        static void Walk(Element element, int depth, StringBuilder text)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }

            string line = null;
            switch (element)
            {
                case Label label:
                    line = LabelText(label);
                    break;
                case Entry entry:
                    line = "[" + (string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.IsPassword ? new string('*', entry.Text.Length) : entry.Text) + "]";
                    break;
                case Button button:
                    line = "(" + ButtonText(button) + ")";
                    break;
                case Switch toggle:
                    line = toggle.IsToggled ? "<on>" : "<off>";
                    break;
                case Picker picker:
                    line = "{" + (picker.SelectedItem ?? picker.Title) + "}";
                    break;
                case TextCell cell:
                    line = string.IsNullOrEmpty(cell.Detail) ? cell.Text : cell.Text + " - " + cell.Detail;
                    break;
                case EntryCell cell:
                    line = "[" + (string.IsNullOrEmpty(cell.Text) ? cell.Placeholder : cell.Text) + "]";
                    break;
                case SwitchCell cell:
                    line = cell.Text + (cell.On ? " <on>" : " <off>");
                    break;
            }
            if (!string.IsNullOrEmpty(line))
            {
                text.Append(' ', depth * 2).AppendLine(Shown(line));
            }

            foreach (var child in Children(element))
            {
                Walk(child, depth + 1, text);
            }
        }

        /// <summary>
        /// A label's text, or its spans' text when formatted.
        /// </summary>
        public static string LabelText(Label label)
        {
            return label.Text ?? label.FormattedText?.ToString();
        }

        /// <summary>
        /// A button's text, else the name of its image.
        /// </summary>
        public static string ButtonText(Button button)
        {
            return button.Text ?? (button.ImageSource as FileImageSource)?.File;
        }

        /// <summary>
        /// A toolbar item's text, else the name of its icon.
        /// </summary>
        public static string ToolbarText(ToolbarItem item)
        {
            return item.Text ?? (item.IconImageSource as FileImageSource)?.File;
        }

        /// <summary>
        /// The toolbar items the bar shows above the page: those of the pages around it, then
        /// its own.
        /// </summary>
        public static IEnumerable<ToolbarItem> ToolbarItems(Page page)
        {
            return Around(page).Reverse().SelectMany(shown => shown.ToolbarItems);
        }

        /// <summary>
        /// The page, then the container pages around it.
        /// </summary>
        static IEnumerable<Page> Around(Page page)
        {
            for (Element shown = page; shown is Page container; shown = shown.Parent)
            {
                yield return container;
            }
        }

        /// <summary>
        /// The text as the outline shows it: an icon font's glyph (a private-use character) as
        /// its XAML escape, e.g. &#xE98F;.
        /// </summary>
        public static string Shown(string text)
        {
            var shown = new StringBuilder();
            foreach (char c in text)
            {
                shown.Append(c >= '\uE000' && c <= '\uF8FF' ? "&#x" + ((int)c).ToString("X4") + ";" : c.ToString());
            }
            return shown.ToString();
        }

        /// <summary>
        /// The element's children; a list view's are the cells it makes for its items, a table
        /// view's the cells of its sections, a carousel page's the one page it shows.
        /// </summary>
        public static IEnumerable<Element> Children(Element element)
        {
            if (element is CarouselPage carousel)
            {
                return new Element[] { carousel.CurrentPage };
            }
            if (element is ListView list)
            {
                return ((ITemplatedItemsView<Cell>)list).TemplatedItems.Select(cell => (Element)(cell as ViewCell)?.View ?? cell);
            }
            if (element is TableView table)
            {
                return table.Root.SelectMany(section => section);
            }
            return element.LogicalChildren;
        }
    }
}
