/*
 * Builds a login and signup screen entirely in code. The constructor runs InitializeComponent,
 * which loads a tab resource dictionary into the page's own Resources and then assembles a two-row
 * grid holding a header, a tabbed wrapper and a close icon. Every style lookup goes through
 * GetStaticResource, which searches page resources first and then application resources, so the
 * dictionary must be loaded before any builder runs. The login and signup tabs share CreateTab,
 * CreateInputRow and CreateEntry to get the same padding, row layout, scrolling and icon-led input
 * rows.
 */
using System;
using System.Reflection;
using UXDivers.Grial;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TabbedLoginPage : ContentPage
    {
        public TabbedLoginPage()
        {
            // Builds the whole visual tree and sets Content, so nothing is shown until this call
            // completes.
            InitializeComponent();
        }

        /// <summary>
        /// Resources is assigned and loaded before any GetStaticResource call, so that keys such as
        /// SimpleTabStyle can be found in the page dictionary. Moving style lookups above this step
        /// would leave them null unless the application defines the same keys.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ResourceDictionary();
            Resources = resources;
            resources.SetAndLoadSource(
                new Uri("/Styles/TabControl/SimpleTabResources.xaml;assembly=lantavik", UriKind.RelativeOrAbsolute),
                "Styles/TabControl/SimpleTabResources.xaml",
                typeof(TabbedLoginPage).GetTypeInfo().Assembly,
                null);

            NavigationPage.SetHasNavigationBar(this, false);
            Style = (Style)GetStaticResource("MainMenuOrModalBackgroundStyle");

            var mainGrid = new Grid();
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(145) });
            mainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            mainGrid.Children.Add(CreateHeader());
            mainGrid.Children.Add(CreateTabsWrapper());

            var closeLabel = new Label
            {
                Style = (Style)GetStaticResource("IconCloseLabelStyle")
            };
            var closeTap = new TapGestureRecognizer();
            closeTap.Tapped += OnCloseButtonClicked;
            closeLabel.GestureRecognizers.Add(closeTap);
            mainGrid.Children.Add(closeLabel);

            Content = mainGrid;
        }

        /// <summary>
        /// Handles the close icon's tap; the page was pushed modally.
        /// </summary>
        private async void OnCloseButtonClicked(object sender, EventArgs args)
        {
            await Navigation.PopModalAsync();
        }

        /// <summary>
        /// The header is given no row, so it sits in row 0 of the main grid, whose height is fixed
        /// at 145. EndAndExpand pins it to the bottom of that band. Its layout is a 10-unit spacer
        /// row and two auto rows, with a fixed 120-wide icon column beside a star column for the
        /// text.
        /// </summary>
        private Grid CreateHeader()
        {
            var header = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Margin = new Thickness(0, 0, 0, 10),
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            header.RowDefinitions.Add(new RowDefinition { Height = new GridLength(10) });
            header.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            header.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            var logoLabel = new Label
            {
                Margin = new Thickness(20, 0),
                FontSize = 74,
                Text = "\uE999",
                Style = (Style)GetStaticResource("FontIcon"),
                HorizontalOptions = LayoutOptions.Start,
                VerticalTextAlignment = TextAlignment.Center
            };
            // A dynamic resource is used so the colour follows later changes to InverseTextColor,
            // unlike the one-time static lookups.
            logoLabel.SetDynamicResource(Label.TextColorProperty, "InverseTextColor");
            Grid.SetRow(logoLabel, 0);
            // The column is left at the default of 0, and the span of 3 lets the logo cover the
            // spacer, title and subtitle rows.
            Grid.SetRowSpan(logoLabel, 3);
            header.Children.Add(logoLabel);

            var titleLabel = new Label
            {
                FontSize = 22,
                Style = (Style)GetStaticResource("LabelBoldStyle"),
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.Start
            };
            // The title text comes from a translation binding keyed by StringWelcomeToGrial rather
            // than from a literal string.
            titleLabel.SetBinding(Label.TextProperty, Translate("StringWelcomeToGrial"));
            titleLabel.SetDynamicResource(Label.TextColorProperty, "InverseTextColor");
            Grid.SetRow(titleLabel, 1);
            Grid.SetColumn(titleLabel, 1);
            header.Children.Add(titleLabel);

            var subtitleLabel = new Label
            {
                Text = "Welcome back",
                FontSize = 16,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            subtitleLabel.SetDynamicResource(Label.TextColorProperty, "InverseTextColor");
            Grid.SetRow(subtitleLabel, 2);
            Grid.SetColumn(subtitleLabel, 1);
            header.Children.Add(subtitleLabel);

            return header;
        }

        /// <summary>
        /// The wrapper fills the star row 1 of the main grid beneath the header. It receives bottom
        /// padding from the iOS safe area so that tab content stays clear of the home indicator.
        /// </summary>
        private Grid CreateTabsWrapper()
        {
            var wrapper = new Grid();
            Grid.SetRow(wrapper, 1);
            wrapper.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainWrapperBackgroundColor");
            wrapper.SetValue(UXDivers.Grial.Effects.ApplyIOSSafeAreaAsPaddingProperty, IOSSafeArea.Bottom);

            var tabControl = new TabControl
            {
                Style = (Style)GetStaticResource("SimpleTabStyle")
            };
            tabControl.SetValue(TabControl.TabStripPlacementProperty, TabStripPlacement.Top);
            tabControl.SetDynamicResource(TabControl.TabStripBackgroundColorProperty, "BasePageColor");
            tabControl.SetDynamicResource(TabControl.TabContentBackgroundColorProperty, "MainWrapperBackgroundColor");

            // The order of these calls sets the tab order, so Login appears first and Signup
            // second.
            tabControl.Tabs.Add(CreateTab("Login", CreateLoginContent()));
            tabControl.Tabs.Add(CreateTab("Signup", CreateSignupContent()));

            wrapper.Children.Add(tabControl);
            return wrapper;
        }

        /// <summary>
        /// The passed grid is modified in place. It gets 20 units of padding and two rows: a star
        /// row 0 for the fields and an auto row 1 for the actions. The content builders only call
        /// Grid.SetRow, so they depend on these rows being added here. Every tab receives the same
        /// icon text.
        /// </summary>
        private TabItem CreateTab(string text, Grid content)
        {
            var tab = new TabItem();
            tab.SetValue(TabItem.IconTextProperty, "\uE92F");
            tab.SetValue(TabItem.TextProperty, text);

            content.Padding = new Thickness(20);
            content.Style = (Style)GetStaticResource("ResponsiveLandscapeMarginStyle");
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            content.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Wrapping the grid in a ScrollView lets the form scroll when its rows are taller than
            // the space left under the header.
            var scrollView = new ScrollView { Content = content };
            tab.SetValue(TabItem.ContentProperty, scrollView);
            return tab;
        }

        private Grid CreateLoginContent()
        {
            var content = new Grid();

            var fields = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Spacing = 20
            };
            Grid.SetRow(fields, 0);

            // Passing null leaves Placeholder unset, so the translation binding on the next line
            // supplies it.
            var emailEntry = CreateEntry(null);
            emailEntry.SetBinding(Entry.PlaceholderProperty, Translate("StringEmail"));
            fields.Children.Add(CreateInputRow("\uE9AA", emailEntry));

            var passwordEntry = CreateEntry(null);
            passwordEntry.IsPassword = true;
            passwordEntry.SetBinding(Entry.PlaceholderProperty, Translate("StringPassword"));
            fields.Children.Add(CreateInputRow("\uE98D", passwordEntry));

            var rememberMe = new Checkbox
            {
                Margin = new Thickness(0, 10, 0, 20),
                HorizontalOptions = LayoutOptions.Start
            };
            // The checkbox starts out checked.
            rememberMe.SetValue(Checkbox.IsCheckedProperty, true);
            rememberMe.Content = new Label
            {
                Margin = new Thickness(10, 0),
                Text = "Remember me?",
                VerticalOptions = LayoutOptions.Center
            };
            fields.Children.Add(rememberMe);
            content.Children.Add(fields);

            var actions = new StackLayout
            {
                Spacing = 14,
                VerticalOptions = LayoutOptions.End
            };
            // Row 1 is the auto row added by CreateTab, so the actions take their natural height
            // at the bottom and the fields fill the rest.
            Grid.SetRow(actions, 1);

            actions.Children.Add(new Button
            {
                HeightRequest = 44,
                VerticalOptions = LayoutOptions.Center,
                Text = "Login",
                Style = (Style)GetStaticResource("PrimaryActionButtonStyle")
            });
            actions.Children.Add(new Button
            {
                VerticalOptions = LayoutOptions.Center,
                Text = "Login with Google",
                Style = (Style)GetStaticResource("GoogleButtonStyle")
            });
            actions.Children.Add(new BoxView
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Fill,
                Style = (Style)GetStaticResource("Horizontal1ptLineStyle")
            });
            actions.Children.Add(new Label
            {
                Text = "Forgot your password?",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            });
            content.Children.Add(actions);

            return content;
        }

        private Grid CreateSignupContent()
        {
            var content = new Grid();

            var fields = new StackLayout
            {
                VerticalOptions = LayoutOptions.Center,
                Spacing = 20
            };
            Grid.SetRow(fields, 0);

            // Unlike the login tab, the signup entries use literal placeholders instead of
            // translation bindings.
            fields.Children.Add(CreateInputRow("\uE900", CreateEntry("Name")));
            fields.Children.Add(CreateInputRow("\uE9AA", CreateEntry("Email")));
            var passwordEntry = CreateEntry("Password");
            passwordEntry.IsPassword = true;
            fields.Children.Add(CreateInputRow("\uE98D", passwordEntry));

            // This entry is fixed at 80 wide and shares its row with the phone entry. Because both
            // use FillAndExpand, the phone entry takes the remaining width after the icon and the
            // prefix.
            var prefixEntry = CreateEntry("+235");
            prefixEntry.WidthRequest = 80;
            fields.Children.Add(CreateInputRow("\uE9CD", prefixEntry, CreateEntry("Phone")));
            content.Children.Add(fields);

            var actions = new StackLayout
            {
                Spacing = 15,
                VerticalOptions = LayoutOptions.End,
                Margin = new Thickness(0, 30, 0, 0)
            };
            Grid.SetRow(actions, 1);

            actions.Children.Add(new Button
            {
                HeightRequest = 44,
                VerticalOptions = LayoutOptions.Center,
                Text = "Sign Up",
                Style = (Style)GetStaticResource("PrimaryActionButtonStyle")
            });
            actions.Children.Add(new Button
            {
                HeightRequest = 44,
                VerticalOptions = LayoutOptions.Center,
                Text = "Sign in with Google",
                Style = (Style)GetStaticResource("GoogleButtonStyle")
            });
            content.Children.Add(actions);

            return content;
        }

        /// <summary>
        /// Places the icon label first and then each input in argument order along a horizontal
        /// row. For example, the phone row passes two entries and gets icon, prefix and phone side
        /// by side. Passing no inputs yields a row with only the icon.
        /// </summary>
        private StackLayout CreateInputRow(string icon, params View[] inputs)
        {
            var row = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 14
            };

            var iconLabel = new Label
            {
                FontSize = 24,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Text = icon,
                FontFamily = (string)GetStaticResource("IconsFontFamily")
            };
            iconLabel.SetDynamicResource(Label.TextColorProperty, "BaseTextColor");
            row.Children.Add(iconLabel);

            foreach (var input in inputs)
            {
                row.Children.Add(input);
            }

            return row;
        }

        /// <summary>
        /// A null placeholder leaves the property at its default, so callers can attach a binding
        /// to it afterwards.
        /// </summary>
        private static Entry CreateEntry(string placeholder)
        {
            var entry = new Entry
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            if (placeholder != null)
            {
                entry.Placeholder = placeholder;
            }
            return entry;
        }

        private static BindingBase Translate(string key)
        {
            // Casting to IMarkupExtension<Binding> selects the typed ProvideValue. It is called
            // with a null service provider, so the extension must not depend on services.
            return ((IMarkupExtension<Binding>)new TranslateExtension { Key = key }).ProvideValue(null);
        }

        /// <summary>
        /// Checks the page dictionary before the application dictionary, so a page-level key hides
        /// an application key with the same name. When neither dictionary has the key, the method
        /// returns null, which callers cast to a null Style or font family.
        /// </summary>
        private object GetStaticResource(string key)
        {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value))
            {
                return value;
            }
            // The null check on Application.Current avoids a null dereference when the page is
            // built with no running application.
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }
            return null;
        }
    }
}
