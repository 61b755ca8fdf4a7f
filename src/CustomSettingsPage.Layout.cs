#pragma warning disable 1591

using Xamarin.Forms;

namespace lantavik {

    public partial class CustomSettingsPage : global::Xamarin.Forms.ContentPage {
        /// <summary>
        /// Loads the XAML at runtime when a resource loader or XAML file provider can supply it.
        /// Otherwise it builds the same page in code below.
        /// </summary>
        private void InitializeComponent() {
            if (global::Xamarin.Forms.Internals.ResourceLoader.IsEnabled) {
                var assemblyName = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(CustomSettingsPage)).Assembly.GetName();
                var resourceLoaderQuery = new global::Xamarin.Forms.Internals.ResourceLoader.ResourceLoadingQuery();
                resourceLoaderQuery.AssemblyName = assemblyName;
                resourceLoaderQuery.ResourcePath = "Views/Theme/CustomSettingsPage.xaml";
                resourceLoaderQuery.Instance = this;
                if (global::Xamarin.Forms.Internals.ResourceLoader.CanProvideContentFor(resourceLoaderQuery)) {
                    __InitComponentRuntime();
                    return;
                }
            }
            if (global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider != null && global::Xamarin.Forms.Xaml.Internals.XamlLoader.XamlFileProvider(this.GetType()) != null) {
                __InitComponentRuntime();
                return;
            }

            var resources = new ResourceDictionary();
            Resources = resources;

            double pseudoTableSectionTitleFontSize = 12d;
            double pseudoTableSectionTitleHeight = 60d;
            double pseudoTableSectionTitleLineHeight = 1d;
            double pseudoTableSectionTextHeight = 44d;
            double pseudoTableSectionLineHeight = 1d;
            var pseudoTableSectionTitleBackgroundColor = new Color(0d, 0d, 0d, 0.019607843831181526);
            var pseudoTableSectionLineBackgroundColor = new Color(0d, 0d, 0d, 0.13333334028720856);

            resources.Add("PrimaryTextColor", new Color(0.20000000298023224, 0.20000000298023224, 0.20000000298023224, 1d));
            resources.Add("PseudoTableSectionTitleBackgroundColor", pseudoTableSectionTitleBackgroundColor);
            resources.Add("PseudoTableSectionLineBackgroundColor", pseudoTableSectionLineBackgroundColor);
            resources.Add("PseudoTableSectionTitleFontSize", pseudoTableSectionTitleFontSize);
            resources.Add("PseudoTableSectionTitleHeight", pseudoTableSectionTitleHeight);
            resources.Add("PseudoTableSectionTitleLineHeight", pseudoTableSectionTitleLineHeight);
            resources.Add("PseudoTableSectionTextHeight", pseudoTableSectionTextHeight);
            resources.Add("PseudoTableSectionLineHeight", pseudoTableSectionLineHeight);

            var pseudoTableSectionTitleStyle = new Style(typeof(Label)) {
                Setters = {
                    new Setter { Property = Label.TextColorProperty, Value = new global::Xamarin.Forms.Internals.DynamicResource("AccentColor") },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.End },
                    new Setter { Property = Label.FontSizeProperty, Value = pseudoTableSectionTitleFontSize },
                    new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start },
                    new Setter { Property = VisualElement.TranslationYProperty, Value = -10d },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = pseudoTableSectionTitleHeight }
                }
            };
            resources.Add("PseudoTableSectionTitleStyle", pseudoTableSectionTitleStyle);

            var pseudoTableSectionTitleIconStyle = new Style(typeof(Label)) {
                BasedOn = (Style)FindStaticResource("FontIcon")
            };
            pseudoTableSectionTitleIconStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = new global::Xamarin.Forms.Internals.DynamicResource("AccentColor") });
            pseudoTableSectionTitleIconStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.End });
            pseudoTableSectionTitleIconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = FindStaticResource("BaseFontSize") });
            pseudoTableSectionTitleIconStyle.Setters.Add(new Setter { Property = VisualElement.TranslationYProperty, Value = -10d });
            resources.Add("PseudoTableSectionTitleIconStyle", pseudoTableSectionTitleIconStyle);

            var pseudoTableSectionLineBaseStyle = new Style(typeof(BoxView)) {
                Setters = {
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = pseudoTableSectionLineHeight }
                }
            };
            resources.Add("PseudoTableSectionLineBaseStyle", pseudoTableSectionLineBaseStyle);

            var pseudoTableSectionLineStyle = new Style(typeof(BoxView)) {
                BasedOn = pseudoTableSectionLineBaseStyle,
                Setters = {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = pseudoTableSectionLineBackgroundColor }
                }
            };
            resources.Add("PseudoTableSectionLineStyle", pseudoTableSectionLineStyle);

            var pseudoTableSectionTitleLineStyle = new Style(typeof(BoxView)) {
                BasedOn = pseudoTableSectionLineBaseStyle,
                Setters = {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = new global::Xamarin.Forms.Internals.DynamicResource("AccentColor") },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = pseudoTableSectionTitleLineHeight },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.End },
                    new Setter { Property = View.MarginProperty, Value = new Thickness(-10d, 0d) }
                }
            };
            resources.Add("PseudoTableSectionTitleLineStyle", pseudoTableSectionTitleLineStyle);

            var pseudoTableSectionTitleBackgroundStyle = new Style(typeof(Grid)) {
                Setters = {
                    new Setter { Property = VisualElement.BackgroundColorProperty, Value = pseudoTableSectionTitleBackgroundColor },
                    new Setter { Property = global::Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(10d, 0d) }
                }
            };
            resources.Add("PseudoTableSectionTitleBackgroundStyle", pseudoTableSectionTitleBackgroundStyle);

            var pseudoTableSectionTextStyle = new Style(typeof(Label)) {
                Setters = {
                    new Setter { Property = Label.FontSizeProperty, Value = FindStaticResource("BaseFontSize") },
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.FillAndExpand },
                    new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center },
                    new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start },
                    new Setter { Property = Label.TextColorProperty, Value = new global::Xamarin.Forms.Internals.DynamicResource("BaseTextColor") },
                    new Setter { Property = VisualElement.HeightRequestProperty, Value = pseudoTableSectionTextHeight }
                }
            };
            resources.Add("PseudoTableSectionTextStyle", pseudoTableSectionTextStyle);

            var pseudoTableSectionSwitchStyle = new Style(typeof(Switch)) {
                Setters = {
                    new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.End },
                    new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.Center }
                }
            };
            resources.Add("PseudoTableSectionSwitchStyle", pseudoTableSectionSwitchStyle);

            var pseudoTableSectionGroupStyle = new Style(typeof(StackLayout)) {
                Setters = {
                    new Setter { Property = global::Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(10d, 0d) },
                    new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Horizontal }
                }
            };
            resources.Add("PseudoTableSectionGroupStyle", pseudoTableSectionGroupStyle);

            SetBinding(Page.TitleProperty, Translate("PageTitleCustomSettings"));
            SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
            Resources = resources;

            var sections = new StackLayout {
                Spacing = 0d,
                Padding = new Thickness(0d, 0d, 0d, 20d)
            };

            sections.Children.Add(CreateSectionTitle("\uEA3D", "GENERAL", pseudoTableSectionTitleBackgroundStyle, pseudoTableSectionTitleIconStyle, pseudoTableSectionTitleStyle, pseudoTableSectionTitleLineStyle));
            sections.Children.Add(CreateToggleRow(null, "LabelDisplayGlobalIssues", false, pseudoTableSectionGroupStyle, pseudoTableSectionTextStyle, pseudoTableSectionSwitchStyle));
            sections.Children.Add(new BoxView { Style = pseudoTableSectionLineStyle });
            sections.Children.Add(CreateToggleRow(null, "LabelClearImageCache", false, pseudoTableSectionGroupStyle, pseudoTableSectionTextStyle, pseudoTableSectionSwitchStyle));
            sections.Children.Add(new BoxView { Style = pseudoTableSectionLineStyle });

            sections.Children.Add(CreateSectionTitle("\uEA23", "SOCIAL NETWORKS", pseudoTableSectionTitleBackgroundStyle, pseudoTableSectionTitleIconStyle, pseudoTableSectionTitleStyle, pseudoTableSectionTitleLineStyle));
            sections.Children.Add(CreateToggleRow(
                CreateIconLabel("\uE9A0", new Color(0d, 0.6745098233222961, 0.929411768913269, 1d), pseudoTableSectionTitleIconStyle),
                "StringTwitter", true, pseudoTableSectionGroupStyle, pseudoTableSectionTextStyle, pseudoTableSectionSwitchStyle));
            sections.Children.Add(new BoxView { Style = pseudoTableSectionLineStyle });
            sections.Children.Add(CreateToggleRow(
                CreateIconLabel("\uE995", new Color(0.2862745225429535, 0.3960784375667572, 0.6235294342041016, 1d), pseudoTableSectionTitleIconStyle),
                "StringFacebook", false, pseudoTableSectionGroupStyle, pseudoTableSectionTextStyle, pseudoTableSectionSwitchStyle));
            sections.Children.Add(new BoxView { Style = pseudoTableSectionLineStyle });
            sections.Children.Add(CreateToggleRow(
                CreateIconLabel("\uE99C", new Color(0.2862745225429535, 0.3960784375667572, 0.6235294342041016, 1d), pseudoTableSectionTitleIconStyle),
                "StringLinkedin", false, pseudoTableSectionGroupStyle, pseudoTableSectionTextStyle, pseudoTableSectionSwitchStyle));

            Content = new ScrollView { Content = sections };
        }

        private void __InitComponentRuntime() {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(CustomSettingsPage));
        }

        /// <summary>
        /// Looks in the page's resources first, then the application's. The application indexer
        /// throws if the key is absent, so "FontIcon" and "BaseFontSize" must exist there.
        /// </summary>
        private object FindStaticResource(string key) {
            object value;
            if (Resources != null && Resources.TryGetValue(key, out value)) {
                return value;
            }
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Each call makes a new binding that follows the translation of key.
        /// </summary>
        private static BindingBase Translate(string key) {
            var extension = new global::UXDivers.Grial.TranslateExtension();
            extension.Key = key;
            return ((global::Xamarin.Forms.Xaml.IMarkupExtension<Binding>)extension).ProvideValue(new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider());
        }

        /// <summary>
        /// The icon column is auto-sized and the title takes the rest. The accent line spans both
        /// columns.
        /// </summary>
        private static Grid CreateSectionTitle(string icon, string text, Style backgroundStyle, Style iconStyle, Style titleStyle, Style lineStyle) {
            var grid = new Grid { Style = backgroundStyle };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });

            var iconLabel = new Label { Text = icon, Style = iconStyle };
            Grid.SetColumn(iconLabel, 0);
            grid.Children.Add(iconLabel);

            var titleLabel = new Label { Style = titleStyle, Text = text };
            Grid.SetColumn(titleLabel, 1);
            grid.Children.Add(titleLabel);

            var line = new BoxView { Style = lineStyle };
            Grid.SetColumn(line, 0);
            Grid.SetColumnSpan(line, 2);
            grid.Children.Add(line);

            return grid;
        }

        /// <summary>
        /// The right margin of 8 keeps the icon apart from the row's text.
        /// </summary>
        private static Label CreateIconLabel(string icon, Color color, Style iconStyle) {
            return new Label {
                Text = icon,
                TextColor = color,
                Margin = new Thickness(0d, 0d, 8d, 3d),
                Style = iconStyle
            };
        }

        /// <summary>
        /// The icon is optional. With null, the row starts with its text.
        /// </summary>
        private static StackLayout CreateToggleRow(Label icon, string textKey, bool isToggled, Style groupStyle, Style textStyle, Style switchStyle) {
            var row = new StackLayout { Style = groupStyle };
            if (icon != null) {
                row.Children.Add(icon);
            }

            var text = new Label { VerticalOptions = LayoutOptions.Center };
            text.SetBinding(Label.TextProperty, Translate(textKey));
            text.Style = textStyle;
            row.Children.Add(text);

            var toggle = new Switch { Style = switchStyle };
            // Sets only the starting position. Nothing here stores a later toggle.
            if (isToggled) {
                toggle.IsToggled = true;
            }
            row.Children.Add(toggle);

            return row;
        }
    }
}
#pragma warning restore 1591
