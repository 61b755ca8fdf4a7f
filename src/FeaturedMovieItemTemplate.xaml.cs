/*
 * Shows the bound context as a vertical carousel with no indicators. OneToManyConverter, given
 * parameter "2", supplies the items, and a selector renders each item with the poster or details
 * template according to its Item2 value of 0 or 1.
 */
using CarouselView.FormsPlugin.Abstractions;
using UXDivers.Grial;
using Xamarin.Forms;

namespace lantavik
{
    public partial class FeaturedMovieItemTemplate : ContentView
    {
        private ExtendedCarouselViewControl carousel;

        public FeaturedMovieItemTemplate()
        {
            InitializeComponent();
        }

		void OnPlayClicked(object sender, System.EventArgs e)
		{
			DependencyService.Get<IOrientationLockService>().LockOrientation(OrientationLock.Landscape);
		}

		void OnMoveToSecond(object sender, System.EventArgs e)
		{
			// Index 1 moves the carousel to its second page.
			carousel.Position = 1;
		}

        private void InitializeComponent()
        {
            var oneToManyConverter = new OneToManyConverter();
            var resources = new ResourceDictionary();
            resources.MergedDictionaries.Add(new VideoPlayerResources());
            resources.Add("OneToManyConverter", oneToManyConverter);
            Resources = resources;

            carousel = new ExtendedCarouselViewControl { StyleId = "carousel" };
            carousel.SetValue(CarouselViewControl.ShowIndicatorsProperty, false);
            carousel.SetValue(CarouselViewControl.OrientationProperty, CarouselViewOrientation.Vertical);
            carousel.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            carousel.SetBinding(CarouselViewControl.ItemsSourceProperty, new Binding(".", BindingMode.Default, oneToManyConverter, "2"));
            carousel.SetValue(CarouselViewControl.InterPageSpacingProperty, 0);

            var selector = new IntMemberTemplateSelector { MemberName = "Item2" };

            var firstItem = new IntMemberTemplateSelectorItem { Value = 0 };
            var firstLoader = new PosterTemplate { root = this };
            var firstTemplate = new DataTemplate(firstLoader.LoadDataTemplate);
            firstLoader.parentValues = new object[] { firstTemplate, firstItem, selector, carousel, this };
            firstItem.DataTemplate = firstTemplate;
            selector.Items.Add(firstItem);

            var secondItem = new IntMemberTemplateSelectorItem { Value = 1 };
            var secondLoader = new DetailsTemplate { root = this };
            var secondTemplate = new DataTemplate(secondLoader.LoadDataTemplate);
            secondLoader.parentValues = new object[] { secondTemplate, secondItem, selector, carousel, this };
            secondItem.DataTemplate = secondTemplate;
            selector.Items.Add(secondItem);

            carousel.SetValue(CarouselViewControl.ItemTemplateProperty, selector);
            Content = carousel;
        }

        private sealed partial class PosterTemplate
        {
            internal object[] parentValues;
            internal FeaturedMovieItemTemplate root;
        }
    }
}
