// Part of the stand-in for the phone platform: the user's finger and keyboard on the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;

namespace Host
{
    public static class Touch
    {
        /// <summary>
        /// Taps the element as a platform would: a button or toolbar item is clicked, a switch
        /// flips, a list row is tapped, anything else reaches the tap recognizers of the element
        /// or of the nearest view above it. A disabled view takes no tap; an InputTransparent
        /// one lets it through to the view under it.
        /// </summary>
        public static void Tap(Element element)
        {
            if (element is VisualElement visual && !visual.IsEnabled)
            {
                return;
            }

            switch (element)
            {
                case Button button when !Transparent(button):
                    ((IButtonController)button).SendClicked();
                    return;
                case Switch toggle when !Transparent(toggle):
                    toggle.IsToggled = !toggle.IsToggled;
                    return;
                case ToolbarItem item:
                    if (item.IsEnabled)
                    {
                        ((IMenuItemController)item).Activate();
                    }
                    return;
            }

            for (var current = element; current != null; current = current.Parent)
            {
                if (Transparent(current))
                {
                    continue;
                }

                if (current is ViewCell cell && cell.Parent is ListView list)
                {
                    if (!list.IsEnabled)
                    {
                        return;
                    }

                    var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
                    list.NotifyRowTapped(cells.IndexOf(cell), cell);
                    return;
                }

                var taps = (current as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (taps?.Count > 0)
                {
                    if (!((View)current).IsEnabled)
                    {
                        return;
                    }

                    taps.ForEach(tap => tap.SendTapped((View)current));
                    return;
                }
            }
            throw new InvalidOperationException("Nothing to tap there.");
        }

        /// <summary>
        /// Whether the element lets touches through: it is InputTransparent, or inside a layout
        /// that is and passes that on to its children.
        /// </summary>
        static bool Transparent(Element element)
        {
            return element is VisualElement visual && visual.InputTransparent
                || element.Parent is Layout layout && layout.CascadeInputTransparent && Transparent(layout);
        }

        /// <summary>
        /// The user's finger drags the first carousel on the screen by this many pages (negative:
        /// back; a fraction: part of a page).
        /// </summary>
        public static void Swipe(double pages)
        {
            Visible(Screen.Current).OfType<CarouselViewControl>().First().Drag(pages);
        }

        /// <summary>
        /// Holds the finger on the list row of the element, then chooses the action of the menu
        /// that opens.
        /// </summary>
        public static void Hold(Element element, string action)
        {
            for (var current = element; current != null; current = current.Parent)
            {
                if (current is Cell cell)
                {
                    ((IMenuItemController)cell.ContextActions.Single(item => Screen.Shown(item.Text) == action)).Activate();
                    return;
                }
            }
            throw new InvalidOperationException("No row to hold there.");
        }

        /// <summary>
        /// The phone's back button: the top modal page, else the main page, handles it; a modal
        /// page that doesn't closes.
        /// </summary>
        public static void Back()
        {
            var main = Application.Current.MainPage;
            var modal = main.Navigation.ModalStack.LastOrDefault();
            if (modal == null)
            {
                main.SendBackButtonPressed();
            }
            else if (!modal.SendBackButtonPressed())
            {
                main.Navigation.PopModalAsync();
            }
        }

        /// <summary>
        /// The visible elements on the page, in outline order.
        /// </summary>
        public static IEnumerable<Element> Visible(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                yield break;
            }
            yield return element;
            foreach (var child in Screen.Children(element))
            {
                foreach (var descendant in Visible(child))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// The n-th visible element on the screen, toolbar items first, that shows this text as
        /// the outline shows it (a label's text, a button's or toolbar item's text or image, an
        /// entry's placeholder), else the n-th of that type (e.g. ContentView, for a view that
        /// shows no text).
        /// </summary>
        public static Element Find(string text, int n = 1)
        {
            var visible = Screen.ToolbarItems(Screen.Current).Concat(Visible(Screen.Current)).ToList();
            var shown = visible.Where(element => Screen.Shown(Text(element) ?? "") == text).ToList();
            return (shown.Count > 0 ? shown : visible.Where(element => element.GetType().Name == text).ToList()).ElementAtOrDefault(n - 1)
                ?? throw new InvalidOperationException("No \"" + text + "\" #" + n + " on the screen.");
        }

        static string Text(Element element)
        {
            switch (element)
            {
                case Label label:
                    return Screen.LabelText(label);
                case Button button:
                    return Screen.ButtonText(button);
                case ToolbarItem item:
                    return Screen.ToolbarText(item);
                case Entry entry:
                    return entry.Placeholder;
                default:
                    return null;
            }
        }
    }
}
