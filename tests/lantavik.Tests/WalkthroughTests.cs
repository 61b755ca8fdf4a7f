/*
 * Opens each walkthrough from the gallery menu of the app the constructor starts, and checks its
 * modal opening, step texts, moving between steps, closing, and the entry animations of its
 * elements. xUnit builds a new class instance for each test, so each one gets a freshly started
 * app. The helpers read a WalkthroughBasePage's step pages and their named elements; State packs
 * the transform values of a whole step into one string so a single comparison covers it. The
 * animations run in real time, so those tests poll with Ui.Until before they assert.
 */
using System;
using System.Linq;
using Host;
using Xamarin.Forms;
using Xunit;

namespace lantavik.Tests
{
    public class WalkthroughTests
    {
        public WalkthroughTests()
        {
            Phone.Start(rootPage: typeof(RootMasterDetailPage));
        }

        /// <summary>
        /// Children index 0 is the first step; an index past the last step throws.
        /// </summary>
        static Page Step(WalkthroughBasePage page, int index) => Ui.On(() => page.Children[index]);

        /// <summary>
        /// FindByName returns null when a step has no headerLabel, which throws here.
        /// </summary>
        static double HeaderOpacity(WalkthroughBasePage page, int index) => Ui.On(() => page.Children[index].FindByName<Label>("headerLabel").Opacity);

        /// <summary>
        /// This order fixes the order of the groups in State; names a layout lacks are skipped, so
        /// a step gives three groups in one walkthrough and five in another.
        /// </summary>
        static readonly string[] Animated = { "image", "iconLabel", "headerLabel", "descriptionLabel", "actionButton" };

        /// <summary>
        /// The opacity, scale, rotations and translations of the step's animated elements, read on
        /// the UI thread.
        /// </summary>
        static string State(Page step) => string.Join("; ", Animated.Select(name => step.FindByName<VisualElement>(name)).Where(element => element != null)
            .Select(element => $"{element.Opacity} {element.Scale} {element.Rotation} {element.RotationY} {element.TranslationX} {element.TranslationY}"));

        /// <summary>
        /// The walkthroughs open modally, so an empty modal stack means the walkthrough has gone.
        /// </summary>
        bool Closed => Ui.On(() => Application.Current.MainPage.Navigation.ModalStack.Count == 0);

        /// <summary>
        /// A null icon means that layout's first step is not checked for one.
        /// </summary>
        [Theory]
        [InlineData("Walkthrough", typeof(WalkthroughPage), "&#xE978;")]
        [InlineData("Walkthrough flat", typeof(WalkthroughFlatPage), "&#xE978;")]
        [InlineData("Walkthrough gradient", typeof(WalkthroughGradientPage), null)]
        [InlineData("Walkthrough illustration", typeof(WalkthroughIllustrationPage), null)]
        [InlineData("Walkthrough image", typeof(WalkthroughImagePage), null)]
        [InlineData("Walkthrough minimal", typeof(WalkthroughMinimalPage), "&#xE938;")]
        [InlineData("Walkthrough variant", typeof(WalkthroughVariantPage), "&#xE978;")]
        public void EachWalkthroughOpensModallyOnItsFirstStep(string name, Type pageType, string icon)
        {
            var page = (WalkthroughBasePage)Ui.Open(name);

            Assert.IsType(pageType, page);
            Assert.Same(page, Ui.On(() => Application.Current.MainPage.Navigation.ModalStack.Single()));
            var text = Ui.Text;
            // Matching "Welcome" with its line break needs the text to end a line of the outline.
            Assert.Contains("Welcome\n", text);
            Assert.Contains("Your courses and lectures, all in one place.", text);
            Assert.Contains("(Next)", text);
            // The second step's header must be absent, so only the first step is in the outline.
            Assert.DoesNotContain("Save time", text);
            if (icon != null)
            {
                Assert.Contains(icon, text);
            }
        }

        [Theory]
        [InlineData("Walkthrough")]
        [InlineData("Walkthrough flat")]
        [InlineData("Walkthrough gradient")]
        [InlineData("Walkthrough illustration")]
        [InlineData("Walkthrough image")]
        [InlineData("Walkthrough minimal")]
        [InlineData("Walkthrough variant")]
        public void NextMovesThroughTheStepsAndTheLastStepsButtonCloses(string name)
        {
            var page = (WalkthroughBasePage)Ui.Open(name);

            // Step 1 is the second child; the third step shows Finish in place of Next.
            Ui.Tap("Next");
            Assert.Same(Step(page, 1), Ui.On(() => page.CurrentPage));
            Assert.Contains("Save time", Ui.Text);
            Assert.Contains("Pick up each lesson where you left it.", Ui.Text);

            Ui.Tap("Next");
            Assert.Contains("Learn", Ui.Text);
            Assert.Contains("Watch, read and see your progress as you go.", Ui.Text);
            // Being on the last step is not enough to close; only its button does that.
            Assert.False(Closed);

            Ui.Tap("Finish");
            Assert.True(Closed);
            Assert.IsType<MainMenuPage>(Ui.Screen);
        }

        [Theory]
        [InlineData("Walkthrough", "&#xE945;")]
        [InlineData("Walkthrough flat", "&#xE945;")]
        [InlineData("Walkthrough gradient", "&#xE945;")]
        [InlineData("Walkthrough illustration", "SKIP")]
        [InlineData("Walkthrough image", "SKIP")]
        [InlineData("Walkthrough minimal", "&#xE945;")]
        [InlineData("Walkthrough variant", "&#xE945;")]
        public void TheCloseIconOrSkipClosesFromAnyStep(string name, string close)
        {
            // The tap on Next puts the walkthrough on its second step, so the close text is tried
            // away from the first step.
            Ui.Open(name);
            Ui.Tap("Next");

            Ui.Tap(close);

            Assert.True(Closed);
        }

        [Theory]
        [InlineData("Walkthrough", "1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0")]
        [InlineData("Walkthrough flat", "1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0")]
        [InlineData("Walkthrough gradient", "1 1 0 0 0 -40; 1 1 0 0 0 -30; 1 1 0 0 0 -10; 1 1 0 0 0 0")]
        [InlineData("Walkthrough image", "1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0")]
        [InlineData("Walkthrough minimal", "1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0")]
        [InlineData("Walkthrough variant", "1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0")]
        public void AStepsAnimationsBringItsElementsInWhileTheOtherStepsWaitHidden(string name, string shown)
        {
            var page = (WalkthroughBasePage)Ui.Open(name);
            var first = Step(page, 0);

            // Until gives up after ten seconds without failing, so the assertion below reports the
            // state actually reached.
            Ui.Until(() => State(first) == shown);

            Assert.Equal(shown, Ui.On(() => State(first)));
            // The hidden steps wait at header opacity 0 until they are shown.
            Assert.Equal(0, HeaderOpacity(page, 1));
            Assert.Equal(0, HeaderOpacity(page, 2));
        }

        [Fact]
        public void LeavingAStepResetsItAndTheNextOneComesIn()
        {
            var page = (WalkthroughBasePage)Ui.Open("Walkthrough minimal");
            var first = Step(page, 0);
            var second = Step(page, 1);
            Ui.Until(() => first.FindByName<Label>("descriptionLabel").Opacity == 1);

            Ui.Tap("Next");

            // Leaving the first step puts its first element back at opacity 0, scale 1.8 and
            // rotation -40, and the other two at opacity 0.
            Assert.Equal("0 1.8 -40 0 0 0; 0 1 0 0 0 0; 0 1 0 0 0 0", Ui.On(() => State(first)));
            // The description label reaching full opacity marks the end of the second step's entry
            // animation.
            Ui.Until(() => second.FindByName<Label>("descriptionLabel").Opacity == 1);
            Assert.Equal("1 1 0 0 0 0; 1 1 0 0 0 0; 1 1 0 0 0 0", Ui.On(() => State(second)));
        }

        [Fact]
        public void AResetSetsOnlyTheValuesItIsGiven()
        {
            // The label is built on the UI thread with a distinct value in each property, so any
            // value a Reset changes shows in the tuple.
            var label = Ui.On(() => new Label { Opacity = 0.5, Scale = 2, Rotation = 10, TranslationX = 3, TranslationY = 4 });

            // A Reset given only Opacity leaves scale, rotation and both translations as they
            // were.
            Ui.Do(() => new Reset { Target = label, Opacity = 0 }.Begin());
            Assert.Equal((0d, 2d, 10d, 3d, 4d), (label.Opacity, label.Scale, label.Rotation, label.TranslationX, label.TranslationY));

            // TranslateX and TranslateY on the Reset land on the label's TranslationX and
            // TranslationY.
            Ui.Do(() => new Reset { Target = label, Opacity = 1, Scale = 1, Rotation = 0, TranslateX = 0, TranslateY = -10 }.Begin());
            Assert.Equal((1d, 1d, 0d, 0d, -10d), (label.Opacity, label.Scale, label.Rotation, label.TranslationX, label.TranslationY));
        }
    }
}
