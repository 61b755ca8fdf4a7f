// Part of the stand-in for the phone platform: the user's finger and keyboard on the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Host
{
    public static class Touch
    {
        /// <summary>
        /// Taps the element as a platform would: a button is clicked, a switch flips, a list row
        /// is tapped, anything else reaches the tap recognizers of the element or of the nearest
        /// view above it. A disabled view takes no tap.
        /// </summary>
        public static void Tap(Element element)
        {
            if (element is VisualElement visual && !visual.IsEnabled)
            {
                return;
            }

            switch (element)
            {
                case Button button:
                    ((IButtonController)button).SendClicked();
                    return;
                case Switch toggle:
                    toggle.IsToggled = !toggle.IsToggled;
                    return;
            }

            for (var current = element; current != null; current = current.Parent)
            {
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
        /// The first visible element on the screen that shows this text as the outline shows it
        /// (a label's text, a button's text or image, an entry's placeholder), else the first of
        /// that type (e.g. ContentView, for a view that shows no text).
        /// </summary>
        public static Element Find(string text)
        {
            var visible = Visible(Screen.Current).ToList();
            return visible.FirstOrDefault(element =>
                    Screen.Shown((element as Label)?.Text ?? (element is Button button ? Screen.ButtonText(button) : null) ?? (element as Entry)?.Placeholder ?? "") == text)
                ?? visible.FirstOrDefault(element => element.GetType().Name == text)
                ?? throw new InvalidOperationException("No \"" + text + "\" on the screen.");
        }
    }
}
