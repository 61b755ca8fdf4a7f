namespace lantavik
{
	/// <summary>Class that implements XAML markup contents page views and provides it's business logic</summary>
	public partial class WalkthroughImageStepTemplate : WalkthroughBaseStepItemTemplate
	{
		public WalkthroughImageStepTemplate ()
		{
			// Builds the layout and storyboards; named elements exist only after this call.
			InitializeComponent ();
		}
	}
}
