/*
 * Xamarin.Forms resource dictionary filled from its paired XAML markup.
 */
namespace lantavik
{
	using Xamarin.Forms;

	public partial class BlackboardTheme : global::Xamarin.Forms.ResourceDictionary
	{
		public BlackboardTheme()
		{
			// Loads the XAML-defined resources into this dictionary.
			InitializeComponent();
		}
	}
}
