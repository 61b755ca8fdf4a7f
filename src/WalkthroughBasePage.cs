using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// A walkthrough: its steps, one page each, shown one at a time; it opens modally and closes
    /// itself. It tells each step when it comes and goes, so the step's animations run.
    /// </summary>
    public class WalkthroughBasePage : CarouselPage
    {
        WalkthroughBaseStepItemTemplate shownStep;

        public void Close()
        {
            Navigation.PopModalAsync();
        }

        /// <summary>
        /// Shows the next step; the last step's button closes the walkthrough.
        /// </summary>
        public void MoveNext()
        {
            var index = Children.IndexOf(CurrentPage);
            if (index == Children.Count - 1)
            {
                Close();
            }
            else
            {
                CurrentPage = Children[index + 1];
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The first time, every step is set as it stands before it comes in.
            if (shownStep == null)
            {
                foreach (WalkthroughBaseStepItemTemplate step in Children)
                {
                    step.SendItemInitialized();
                }
            }
            ShowStep();
        }

        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();

            // Steps change before the walkthrough shows too, as its pages are added.
            if (shownStep != null)
            {
                ShowStep();
            }
        }

        void ShowStep()
        {
            shownStep?.SendItemDisappearing();
            shownStep = (WalkthroughBaseStepItemTemplate)CurrentPage;
            shownStep.SendItemAppearing();
        }
    }
}
