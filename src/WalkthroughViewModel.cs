using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace lantavik
{
    /// <summary>
    /// The walkthrough steps' commands: the action button moves to the next step, the close label
    /// or Skip button closes the walkthrough.
    /// </summary>
    public class WalkthroughViewModel
    {
        public WalkthroughViewModel(Action closeWalkthroughAction, Action nextStepAction)
        {
            CloseCommand = new Command(closeWalkthroughAction);
            MoveNextCommand = new Command(nextStepAction);
        }

        public ICommand CloseCommand { get; }

        public ICommand MoveNextCommand { get; }
    }
}
