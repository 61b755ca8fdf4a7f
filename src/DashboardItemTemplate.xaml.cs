/*
 * Code-behind of a compiled XAML tile that exposes three display switches and a text colour as
 * bindable properties, so a page, a style or a binding can choose how the tile looks. The
 * constructor only loads the markup. The properties just store values; nothing in this class
 * reacts when they change.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    /// <summary>
    /// A dashboard tile: the item's icon and name, over its picture, its colour, or a circle of
    /// its colour behind the icon, as the page chooses.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardItemTemplate : ContentView
    {
        /// <summary>
        /// All three switches start false and are independent of each other. Nothing here stops a
        /// page from turning on more than one.
        /// </summary>
        public static readonly BindableProperty ShowBackgroundImageProperty =
            BindableProperty.Create(nameof(ShowBackgroundImage), typeof(bool), typeof(DashboardItemTemplate), false);

        public static readonly BindableProperty ShowBackgroundColorProperty =
            BindableProperty.Create(nameof(ShowBackgroundColor), typeof(bool), typeof(DashboardItemTemplate), false);

        public static readonly BindableProperty ShowiconColoredCircleBackgroundProperty =
            BindableProperty.Create(nameof(ShowiconColoredCircleBackground), typeof(bool), typeof(DashboardItemTemplate), false);

        /// <summary>
        /// Color.Default leaves the text colour to the platform or a style until a page sets one.
        /// </summary>
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(DashboardItemTemplate), Color.Default);

        public DashboardItemTemplate()
        {
            // This must run first. Subclasses such as DashboardVariantItemTemplate use named
            // elements of the markup in their own constructors, which run after this base
            // constructor.
            InitializeComponent();
        }

        public bool ShowBackgroundImage
        {
            get => (bool)GetValue(ShowBackgroundImageProperty);
            set => SetValue(ShowBackgroundImageProperty, value);
        }

        public bool ShowBackgroundColor
        {
            get => (bool)GetValue(ShowBackgroundColorProperty);
            set => SetValue(ShowBackgroundColorProperty, value);
        }

        public bool ShowiconColoredCircleBackground
        {
            get => (bool)GetValue(ShowiconColoredCircleBackgroundProperty);
            set => SetValue(ShowiconColoredCircleBackgroundProperty, value);
        }

        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }
    }
}
