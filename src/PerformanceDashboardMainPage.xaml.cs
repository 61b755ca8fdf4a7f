/*
 * Shows a performance dashboard backed by a new view model, and opens an employee dashboard page
 * for whichever grid row the user selects.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using UXDivers.Grial;
using Microcharts;

namespace lantavik
{
    public partial class PerformanceDashboardMainPage : ContentPage
    {
        public PerformanceDashboardMainPage()
        {
            InitializeComponent();

            this.BindingContext = new PerformanceDashboardMainViewModel();
        }

        async void OnItemSelected(object sender, EventArgs e)
        {
            // The selected item is cast with "as", so a row that is not FlowEmployeeData passes
            // null to the new page.
            EmployeePerformanceDashboardPage page = new EmployeePerformanceDashboardPage(((DataGrid)sender).SelectedItem as FlowEmployeeData);
            await Navigation.PushAsync(page);
        }
    }
}
