/*
 * Builds the article page in code: a scroll view whose header image fades and slides, and whose
 * header text shrinks, as scrolling nears the image height.
 */
namespace lantavik
{
    using System.CodeDom.Compiler;
    using System.Reflection;
    using FFImageLoading.Forms;
    using UXDivers.Grial;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    using Xamarin.Forms.Xaml;

    public partial class ParallaxHeaderArticlePage : ContentPage
    {
    
        /// <summary>
        /// Its AbsoluteScrollY drives all three header animations.
        /// </summary>
        private ScrollViewScrollBehavior scroll;
        /// <summary>
        /// Its Height is the scroll offset at which those animations finish.
        /// </summary>
        private CachedImage img;

        /// <summary>
        /// Builds the page in code.
        /// </summary>
        private void InitializeComponent() {
            var scrollBehavior = new ScrollViewScrollBehavior();
            var headerImage = new CachedImage();

            INameScope nameScope = NameScope.GetNameScope(this);
            if (nameScope == null)
                nameScope = new NameScope();
            NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("scroll", scrollBehavior);
            nameScope.RegisterName("img", headerImage);
            if (headerImage.StyleId == null)
                headerImage.StyleId = "img";
            this.scroll = scrollBehavior;
            this.img = headerImage;

            SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
            var titleTranslation = new TranslateExtension { Key = "PageTitleParallaxHeaderArticle" };
            SetBinding(Page.TitleProperty, ((IMarkupExtension<Binding>)titleTranslation).ProvideValue(null));

            var pageScroll = new ScrollView();
            pageScroll.Behaviors.Add(scrollBehavior);

            var contentWrapper = new Grid { RowSpacing = 0 };
            var headerHeight = new OnOrientationDouble { Portrait = 375d, Landscape = 220d };
            var headerRow = new RowDefinition();
            headerRow.SetBinding(RowDefinition.HeightProperty, ((IMarkupExtension<Binding>)headerHeight).ProvideValue(null));
            contentWrapper.RowDefinitions.Add(headerRow);
            contentWrapper.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            contentWrapper.RowDefinitions.Add(new RowDefinition { Height = new GridLength(84) });

            // Header image with parallax behaviors
            var imageContainer = new Grid { BackgroundColor = Color.Black, IsClippedToBounds = true };
            Grid.SetRow(imageContainer, 0);
            headerImage.Aspect = Aspect.AspectFill;
            headerImage.SetBinding(CachedImage.SourceProperty, "Article.BackgroundImage");

            var imageFade = new AnimatedOpacity();
            imageFade.SetValue(AnimatedIntervalBaseBehavior.EasingProperty, EasingType.CubicInOut);
            imageFade.SetBinding(AnimatedBaseBehavior.ProgressProperty, new Binding("AbsoluteScrollY", source: scrollBehavior));
            imageFade.SetValue(AnimatedIntervalBaseBehavior.ProgressStartProperty, 0d);
            imageFade.SetBinding(AnimatedIntervalBaseBehavior.ProgressEndProperty, new Binding("Height", source: headerImage));
            imageFade.SetValue(AnimatedDouble.StartProperty, new double?(1d));
            imageFade.SetValue(AnimatedDouble.EndProperty, new double?(0d));
            headerImage.Behaviors.Add(imageFade);

            var imageParallax = new AnimatedTranslationY();
            imageParallax.SetValue(AnimatedIntervalBaseBehavior.EasingProperty, EasingType.CubicOut);
            imageParallax.SetBinding(AnimatedBaseBehavior.ProgressProperty, new Binding("AbsoluteScrollY", source: scrollBehavior));
            imageParallax.SetValue(AnimatedIntervalBaseBehavior.ProgressStartProperty, 0d);
            imageParallax.SetBinding(AnimatedIntervalBaseBehavior.ProgressEndProperty, new Binding("Height", source: headerImage));
            imageParallax.SetValue(AnimatedDouble.MultiplyValueProperty, 0.5);
            imageParallax.SetValue(AnimatedDouble.StartProperty, new double?(0d));
            imageParallax.SetBinding(AnimatedDouble.EndProperty, new Binding("Height", source: headerImage));
            headerImage.Behaviors.Add(imageParallax);

            imageContainer.Children.Add(headerImage);
            contentWrapper.Children.Add(imageContainer);

            // Header information over the image
            var headerInfo = new Grid
            {
                RowSpacing = 0,
                Padding = new Thickness(20, 0, 20, 5),
                VerticalOptions = LayoutOptions.End
            };
            Grid.SetRow(headerInfo, 0);
            headerInfo.SetValue(UXDivers.Grial.Effects.ApplyIOSSafeAreaAsPaddingProperty, IOSSafeArea.Left | IOSSafeArea.Right);
            headerInfo.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            headerInfo.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            headerInfo.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            var headerScale = new AnimatedScale();
            headerScale.SetValue(AnimatedIntervalBaseBehavior.EasingProperty, EasingType.CubicInOut);
            headerScale.SetBinding(AnimatedBaseBehavior.ProgressProperty, new Binding("AbsoluteScrollY", source: scrollBehavior));
            headerScale.SetValue(AnimatedIntervalBaseBehavior.ProgressStartProperty, 0d);
            headerScale.SetBinding(AnimatedIntervalBaseBehavior.ProgressEndProperty, new Binding("Height", source: headerImage));
            headerScale.SetValue(AnimatedDouble.StartProperty, new double?(1d));
            headerScale.SetValue(AnimatedDouble.EndProperty, new double?(0.85));
            headerInfo.Behaviors.Add(headerScale);

            var whenLabel = new Label { FontSize = 12, VerticalOptions = LayoutOptions.End };
            Grid.SetRow(whenLabel, 0);
            whenLabel.SetBinding(Label.TextProperty, "Article.When");
            whenLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            headerInfo.Children.Add(whenLabel);

            var titleLabel = new Label();
            Grid.SetRow(titleLabel, 1);
            titleLabel.SetBinding(Label.TextProperty, "Article.Title");
            titleLabel.Style = (Style)Application.Current.Resources["LabelBoldStyle"];
            titleLabel.FontSize = 26;
            titleLabel.VerticalOptions = LayoutOptions.Center;
            titleLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            headerInfo.Children.Add(titleLabel);

            var sectionLabel = new Label { FontSize = 16, VerticalOptions = LayoutOptions.Start };
            Grid.SetRow(sectionLabel, 2);
            sectionLabel.SetBinding(Label.TextProperty, "Article.Section");
            sectionLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            headerInfo.Children.Add(sectionLabel);

            var statsLayout = new StackLayout
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Orientation = StackOrientation.Horizontal
            };
            Grid.SetRow(statsLayout, 2);

            var likesLabel = new Label
            {
                FontSize = 16,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            likesLabel.SetBinding(Label.TextProperty, "Article.Likes");
            likesLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            statsLayout.Children.Add(likesLabel);

            var likesIcon = new Label
            {
                FontSize = 20,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "\uE97D",
                FontFamily = (string)Application.Current.Resources["IconsFontFamily"]
            };
            likesIcon.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            statsLayout.Children.Add(likesIcon);

            var followersLabel = new Label
            {
                FontSize = 16,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center
            };
            followersLabel.SetBinding(Label.TextProperty, "Article.Followers");
            followersLabel.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            statsLayout.Children.Add(followersLabel);

            var followersIcon = new Label
            {
                FontSize = 20,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "\uE9B0",
                FontFamily = (string)Application.Current.Resources["IconsFontFamily"]
            };
            followersIcon.SetDynamicResource(Label.TextColorProperty, "OverImageTextColor");
            statsLayout.Children.Add(followersIcon);

            headerInfo.Children.Add(statsLayout);
            contentWrapper.Children.Add(headerInfo);

            // Article body
            var bodyLayout = new StackLayout { Spacing = 20, Padding = new Thickness(20) };
            Grid.SetRow(bodyLayout, 1);
            bodyLayout.SetValue(UXDivers.Grial.Effects.ApplyIOSSafeAreaAsPaddingProperty, IOSSafeArea.Left | IOSSafeArea.Right);

            var bodyLabel = new Label();
            bodyLabel.SetBinding(Label.TextProperty, "Article.Body");
            bodyLayout.Children.Add(bodyLabel);

            var relatedRepeater = new Repeater();
            relatedRepeater.SetBinding(Repeater.ItemsSourceProperty, "Related");
            relatedRepeater.SetValue(Repeater.OrientationProperty, RepeaterOrientation.Horizontal);
            relatedRepeater.SetValue(VisualElement.HeightRequestProperty, 90d);
            relatedRepeater.SetValue(Repeater.SpacingProperty, 15d);
            relatedRepeater.SetValue(View.HorizontalOptionsProperty, LayoutOptions.Start);
            relatedRepeater.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            relatedRepeater.SetValue(Repeater.ScrollPaddingProperty, new Thickness(0));
            relatedRepeater.SetValue(Repeater.ScrollBarVisibilityProperty, ScrollBarVisibility.Never);
            var relatedItemSize = new OnIdiom<double> { Phone = 120d, Tablet = 180d };
            relatedRepeater.SetValue(Repeater.ItemSizeProperty, (double)relatedItemSize);
            relatedRepeater.SetValue(Repeater.ItemTemplateProperty, CreateGalleryItemTemplate());
            bodyLayout.Children.Add(relatedRepeater);

            var secondBodyLabel = new Label();
            secondBodyLabel.SetBinding(Label.TextProperty, "Article.Body");
            bodyLayout.Children.Add(secondBodyLabel);

            var cardsGrid = new GridView();
            cardsGrid.SetValue(GridView.ColumnCountProperty, 3);
            cardsGrid.SetValue(Grid.ColumnSpacingProperty, 10d);
            cardsGrid.SetValue(Grid.RowSpacingProperty, 0d);
            cardsGrid.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(0));
            cardsGrid.SetValue(View.VerticalOptionsProperty, LayoutOptions.FillAndExpand);
            cardsGrid.SetBinding(GridView.ItemsSourceProperty, "Cards");
            cardsGrid.SetValue(GridView.ItemTemplateProperty, CreateCardItemTemplate());
            bodyLayout.Children.Add(cardsGrid);

            var thirdBodyLabel = new Label();
            thirdBodyLabel.SetBinding(Label.TextProperty, "Article.Body");
            bodyLayout.Children.Add(thirdBodyLabel);

            // Author row
            var authorGrid = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(-20, 0, -20, 0),
                ColumnSpacing = 10
            };
            authorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
            authorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            authorGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            authorGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            authorGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });

            var authorBackground = new BoxView();
            authorBackground.SetDynamicResource(VisualElement.BackgroundColorProperty, "MainWrapperBackgroundColor");
            Grid.SetRowSpan(authorBackground, 2);
            Grid.SetColumnSpan(authorBackground, 3);
            authorGrid.Children.Add(authorBackground);

            var authorAvatar = new CircleCachedImage
            {
                Margin = new Thickness(0, 0),
                HeightRequest = 40,
                WidthRequest = 40,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetRow(authorAvatar, 0);
            Grid.SetColumn(authorAvatar, 0);
            Grid.SetRowSpan(authorAvatar, 2);
            authorAvatar.SetBinding(CachedImage.SourceProperty, "Article.Avatar");
            authorAvatar.Style = (Style)Application.Current.Resources["Avatar"];
            authorGrid.Children.Add(authorAvatar);

            var authorLabel = new Label();
            Grid.SetRow(authorLabel, 0);
            Grid.SetColumn(authorLabel, 1);
            authorLabel.SetBinding(Label.TextProperty, "Article.QuoteAuthor");
            authorLabel.VerticalOptions = LayoutOptions.End;
            authorLabel.Style = (Style)Application.Current.Resources["LabelBoldStyle"];
            authorGrid.Children.Add(authorLabel);

            var authorStats = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Start
            };
            Grid.SetRow(authorStats, 1);
            Grid.SetColumn(authorStats, 1);

            var authorLikesIcon = new Label
            {
                FontSize = 14,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "\uE97D",
                FontFamily = (string)Application.Current.Resources["IconsFontFamily"]
            };
            authorLikesIcon.SetDynamicResource(Label.TextColorProperty, "AccentColor");
            authorStats.Children.Add(authorLikesIcon);

            var authorLikesLabel = new Label { Text = "420", VerticalOptions = LayoutOptions.Center };
            authorStats.Children.Add(authorLikesLabel);

            var authorLocationIcon = new Label
            {
                FontSize = 14,
                VerticalTextAlignment = TextAlignment.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Text = "\uE9AC",
                FontFamily = (string)Application.Current.Resources["IconsFontFamily"]
            };
            authorLocationIcon.SetDynamicResource(Label.TextColorProperty, "AccentColor");
            authorStats.Children.Add(authorLocationIcon);

            var authorLocationLabel = new Label { Text = "Uruguay", VerticalOptions = LayoutOptions.Center };
            authorStats.Children.Add(authorLocationLabel);

            authorGrid.Children.Add(authorStats);

            var roleTag = new Tag();
            Grid.SetRow(roleTag, 0);
            Grid.SetRowSpan(roleTag, 2);
            Grid.SetColumn(roleTag, 2);
            roleTag.SetValue(Tag.TextProperty, "ADMIN");
            roleTag.SetDynamicResource(Tag.TextColorProperty, "OverImageTextColor");
            roleTag.SetDynamicResource(VisualElement.BackgroundColorProperty, "ComplementColor");
            roleTag.SetValue(View.MarginProperty, new Thickness(20, 0));
            roleTag.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(15, 1));
            roleTag.SetValue(Tag.CornerRadiusProperty, 7d);
            roleTag.SetValue(VisualElement.HeightRequestProperty, 14d);
            roleTag.SetValue(Tag.FontSizeProperty, 10d);
            roleTag.SetValue(View.VerticalOptionsProperty, LayoutOptions.Center);
            authorGrid.Children.Add(roleTag);

            bodyLayout.Children.Add(authorGrid);

            // Comments
            var commentsCountLabel = new Label();
            commentsCountLabel.SetBinding(Label.TextProperty, new Binding("Comments.Count", stringFormat: "{0:F0} Comments"));
            commentsCountLabel.Style = (Style)Application.Current.Resources["LabelBoldStyle"];
            commentsCountLabel.VerticalOptions = LayoutOptions.Center;
            bodyLayout.Children.Add(commentsCountLabel);

            var commentsList = new ListView(ListViewCachingStrategy.RecycleElement)
            {
                Margin = new Thickness(-20, 0),
                SeparatorVisibility = SeparatorVisibility.None
            };
            commentsList.SetBinding(ListView.ItemsSourceProperty, "Comments");
            commentsList.HasUnevenRows = false;
            commentsList.TranslationY = -2;
            commentsList.SetDynamicResource(VisualElement.BackgroundColorProperty, "BasePageColor");
            commentsList.RowHeight = 90;
            commentsList.ItemTemplate = CreateCommentItemTemplate();
            bodyLayout.Children.Add(commentsList);

            contentWrapper.Children.Add(bodyLayout);

            // Add comment button
            var addCommentButton = new Button
            {
                Margin = new Thickness(20, 0),
                HeightRequest = 44
            };
            Grid.SetRow(addCommentButton, 2);
            addCommentButton.Clicked += OnPrimaryActionButtonClicked;
            addCommentButton.VerticalOptions = LayoutOptions.Center;
            var buttonTranslation = new TranslateExtension { Key = "ButtonAddComment" };
            addCommentButton.SetBinding(Button.TextProperty, ((IMarkupExtension<Binding>)buttonTranslation).ProvideValue(null));
            addCommentButton.Style = (Style)Application.Current.Resources["PrimaryActionButtonStyle"];
            var buttonWidth = new OnOrientationDouble { LandscapePhone = 200d, LandscapeTablet = 400d };
            addCommentButton.SetBinding(VisualElement.WidthRequestProperty, ((IMarkupExtension<Binding>)buttonWidth).ProvideValue(null));
            var buttonAlignment = new OnOrientationLayoutOptions
            {
                PortraitPhone = LayoutOptions.Fill,
                LandscapePhone = LayoutOptions.Center,
                PortraitTablet = LayoutOptions.Fill,
                LandscapeTablet = LayoutOptions.Center
            };
            addCommentButton.SetBinding(View.HorizontalOptionsProperty, ((IMarkupExtension<Binding>)buttonAlignment).ProvideValue(null));
            contentWrapper.Children.Add(addCommentButton);

            pageScroll.Content = contentWrapper;
            Content = pageScroll;
        }
    }
}
