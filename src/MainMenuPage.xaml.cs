/*
 * Builds the main menu page from its compiled XAML and binds it to a view model that gets this
 * page's navigation and the caller's open-as-root callback.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using UXDivers.Grial;


namespace lantavik {

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainMenuPage : ContentPage {

        public MainMenuPage( Action<Page> openPageAsRoot ) {

            InitializeComponent();

            this.BindingContext = new MainMenuViewModel( this.Navigation, openPageAsRoot );

        }

    }

}
