/*
 * Builds the page with a new view model and, when the employee taskbar is tapped, lists each
 * employee option's display text in an action sheet and hands the chosen option to SelectEmployee.
 */
using DralaVan.Modules.TimeCard.ViewModels;
using DralaVan.Modules.TimeCard.Models;
using Microsoft.Maui.Controls;

namespace DralaVan.Modules.TimeCard.Views;

public partial class TimeCardDetails : ContentPage
{
    public TimeCardDetails()
    {
        InitializeComponent();
        BindingContext = new TimeCardDetailsViewModel();
    }

    private async void OnEmployeeTaskbarTapped(object sender, TappedEventArgs e)
    {
        if (BindingContext is not TimeCardDetailsViewModel vm) return;
        // With no options, no sheet is shown.
        if (vm.EmployeeOptions.Count == 0) return;

        var titles = new string[vm.EmployeeOptions.Count];
        for (int i = 0; i < vm.EmployeeOptions.Count; i++)
        {
            titles[i] = vm.EmployeeOptions[i].Option.DisplayText;
        }

        var title = "Switch Employee";
        var selected = await DisplayActionSheet(title, "Cancel", null, titles);

        // Dismissing the sheet or pressing Cancel leaves the selection unchanged.
        if (string.IsNullOrEmpty(selected) || selected == "Cancel") return;

        // Titles share indexes with EmployeeOptions, so a matched index maps back to its option;
        // with duplicate display texts the first match wins.
        for (int i = 0; i < titles.Length; i++)
        {
            if (titles[i] == selected)
            {
                await vm.SelectEmployee(vm.EmployeeOptions[i].Option);
                break;
            }
        }
    }
}
