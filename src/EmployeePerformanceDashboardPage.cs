/*
 * Shows a dashboard bound to a view model built from the given employee, possibly null, and pushes
 * that employee's profile page when a detail event fires.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;

namespace lantavik
{
	public partial class EmployeePerformanceDashboardPage : global::Xamarin.Forms.ContentPage
	{
		public EmployeePerformanceDashboardPage() : this(null)
		{
		}

		public EmployeePerformanceDashboardPage(FlowEmployeeData employee)
		{
			InitializeComponent();
			base.BindingContext = new EmployeePerformanceDashboardViewModel(employee);
		}

		private async void OnDetail(object sender, EventArgs e)
		{
			// If the sender's binding context isn't this view model, the profile page gets a null
			// employee.
			var vm = ((BindableObject)sender).BindingContext as EmployeePerformanceDashboardViewModel;
			EmployeeProfileDashboardPage detailsPage = new EmployeeProfileDashboardPage(vm?.Employee);
			await Navigation.PushAsync(detailsPage);
		}
	}
}
