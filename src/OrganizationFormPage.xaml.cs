using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace lantavik
{
public partial class OrganizationFormPage : global::Xamarin.Forms.ContentPage
{
public OrganizationFormPage()
{
// Loads the layout from OrganizationFormPage.xaml; controls don't exist before this call.
InitializeComponent ();
}
}
}
