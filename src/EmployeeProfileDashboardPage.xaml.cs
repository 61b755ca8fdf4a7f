using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace lantavik
{
    /// <summary>
    /// A team member's profile: their card, their open and closed tasks and their score.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmployeeProfileDashboardPage : ContentPage
    {
        public EmployeeProfileDashboardPage(FlowEmployeeData employee)
        {
            InitializeComponent();
            BindingContext = employee;
        }
    }
}
