/*
 * A popup page for the shared theme data; in edit mode it lets the user pick one of the theme's
 * dates and shows a checklist of votes. The constructor fills the date picker and picks a
 * checklist template based on the user's role. Choosing a date updates the theme's date string and
 * resets the selected votes. Closing copies that edit state into the "new theme" preferences and
 * pops the popup. All state is held in the static Preferences.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThemeOverviewPage : PopupPage
    {
        public ThemeOverviewPage()
        {
            InitializeComponent();
            
            BindingContext = Preferences.ThemePlayers;

            if(Preferences.Theme["action"] == "Edit")
            {
                var datesList = new List<string>();

                foreach (DateTime day in Preferences.ThemePlayers.Dates)
                {
                    DateFormat date = new DateFormat(Preferences.Theme, day);

                    datesList.Add(date.Text);
                }

                CalendarPicker.ItemsSource = datesList;
                // Restores the date index chosen earlier from Preferences.
                CalendarPicker.SelectedIndex = Preferences.CurrentDateIndex;

                if (Preferences.WhoIsWho == "Athlete")
                {
                    // Athletes get unchecked boxes they can tick themselves.
                    DefaultChecklist.ItemTemplate = new DataTemplate(() =>
                    {
                        var checkbox = new Checkbox { IsChecked = false };

                        var label = new Label { Margin = new Thickness(8, 0) };

                        // Binding "." uses the string item itself as the label text.
                        label.SetBinding(Label.TextProperty, new Binding("."));

                        checkbox.Content = label;

                        return checkbox;
                    });
                }

                else
                {
                    DefaultChecklist.ItemTemplate = new DataTemplate(() =>
                    {
                        // InputTransparent lets taps pass through, so these always-checked boxes
                        // cannot be toggled.
                        var checkbox = new Checkbox { IsChecked = true, InputTransparent = true };

                        var label = new Label { Margin = new Thickness(8, 0) };

                        label.SetBinding(Label.TextProperty, new Binding("."));

                        checkbox.Content = label;

                        return checkbox;
                    });
                }
            }
        }

        void CalendarPicker_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Picker picker = (Picker)sender;
            int selectedIndex = picker.SelectedIndex;

            // -1 means nothing is selected, and it would fail as an index into Dates.
            if (selectedIndex != -1)
            {
                DateTime selectedDate = Preferences.ThemePlayers.Dates[selectedIndex];

                // The date is stored without zero padding, so day 5 of month 3 becomes "5.3."
                // followed by the year.
                Preferences.Theme["date"] = selectedDate.Day + "." + selectedDate.Month + "." + selectedDate.Year;

                switch (Preferences.WhoIsWho)
                {
                    case "Athlete":
                        // Athletes start with no votes, while coaches start with a copy of every
                        // player. Roles matching neither case keep their previous SelectedVotes.
                        Preferences.ThemePlayers.SelectedVotes = new List<string>();
                        break;
                    case "Coach":
                        Preferences.ThemePlayers.SelectedVotes = new List<string>(Preferences.ThemePlayers.Players);
                        break;
                }

                Preferences.ThemePlayers.VotesError = null;
                Preferences.CurrentDateIndex = selectedIndex;

                DefaultChecklist.ItemsSource = Preferences.ThemePlayers.SelectedVotes;
            }
        }

        void CloseButton_Clicked(System.Object sender, System.EventArgs e)
        {
            if (Preferences.Theme["action"] == "Edit")
            {
                // Only edit mode hands its state back, but the popup closes either way. The vote
                // list reference itself is stored, not a copy.
                Preferences.NewThemeDate = Preferences.Theme["date"];
                Preferences.NewThemeSelectedVotes = Preferences.ThemePlayers.SelectedVotes;
                Preferences.NewThemeVotesError = Preferences.ThemePlayers.VotesError;
            }

            PopupNavigation.Instance.PopAsync();
        }
    }
}
